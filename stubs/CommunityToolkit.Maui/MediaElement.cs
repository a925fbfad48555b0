// Stand-in for CommunityToolkit.Maui.MediaElement's MediaElement: a plain View without a decoder; playing sets the state
// to Playing and advances Position by one second a second on the device's dispatcher.
using CommunityToolkit.Maui.Core.Primitives;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

namespace CommunityToolkit.Maui.Core.Primitives
{
    public enum MediaElementState { None, Opening, Buffering, Playing, Paused, Stopped, Failed }
}

namespace CommunityToolkit.Maui.Views
{
    /// <summary>Where the media comes from (an address, kept as written).</summary>
    public class MediaSource
    {
        public string Uri { get; private init; }

        public static MediaSource FromUri(string uri) => new MediaSource { Uri = uri };

        public static implicit operator MediaSource(string uri) => uri == null ? null : FromUri(uri);

        public override string ToString() => Uri;
    }

    public class MediaElement : View
    {
        static readonly BindableProperty.BindingPropertyChangedDelegate AutoPlay = (b, o, n) =>
        {
            var media = (MediaElement)b;
            if (media.ShouldAutoPlay && media.CurrentState == MediaElementState.None) media.Play();
        };

        public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(MediaSource), typeof(MediaElement), propertyChanged: AutoPlay);
        public static readonly BindableProperty ShouldAutoPlayProperty = BindableProperty.Create(nameof(ShouldAutoPlay), typeof(bool), typeof(MediaElement), false, propertyChanged: AutoPlay);
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(TimeSpan), typeof(MediaElement), TimeSpan.Zero);
        public static readonly BindableProperty DurationProperty = BindableProperty.Create(nameof(Duration), typeof(TimeSpan), typeof(MediaElement), TimeSpan.Zero);
        public static readonly BindableProperty CurrentStateProperty = BindableProperty.Create(nameof(CurrentState), typeof(MediaElementState), typeof(MediaElement), MediaElementState.None);

        IDispatcherTimer timer;

        public MediaSource Source { get => (MediaSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public bool ShouldAutoPlay { get => (bool)GetValue(ShouldAutoPlayProperty); set => SetValue(ShouldAutoPlayProperty, value); }
        public TimeSpan Position { get => (TimeSpan)GetValue(PositionProperty); private set => SetValue(PositionProperty, value); }
        /// <summary>Nothing decodes the media here, so the length is whatever the code sets (zero: it never ends).</summary>
        public TimeSpan Duration { get => (TimeSpan)GetValue(DurationProperty); set => SetValue(DurationProperty, value); }
        public MediaElementState CurrentState { get => (MediaElementState)GetValue(CurrentStateProperty); private set => SetValue(CurrentStateProperty, value); }

        /// <summary>
        /// The toolkit's MediaElement plays media through the platform player, but this stub
        /// decodes nothing. Play only sets the state to Playing and starts a one-second timer that
        /// moves Position forward.
        /// </summary>
        public void Play()
        {
            if (Source == null) return;
            CurrentState = MediaElementState.Playing;
            var dispatcher = Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread();
            if (timer != null || dispatcher == null) return;
            timer = dispatcher.CreateTimer();
            timer.Interval = TimeSpan.FromSeconds(1);
            timer.Tick += (s, e) => Advance();
            timer.Start();
        }

        public void Pause() => Halt(MediaElementState.Paused);

        public void Stop()
        {
            Halt(MediaElementState.Stopped);
            Position = TimeSpan.Zero;
        }

        void Advance()
        {
            Position += TimeSpan.FromSeconds(1);
            if (Duration > TimeSpan.Zero && Position >= Duration)
            {
                Position = Duration;
                Halt(MediaElementState.Stopped);
            }
        }

        void Halt(MediaElementState state)
        {
            timer?.Stop();
            timer = null;
            CurrentState = state;
        }
    }
}
