// Stands in for Android (Mono.Android): Android.App.PictureInPictureParams and its Builder.
using Android.Util;

namespace Android.App
{
    public sealed class PictureInPictureParams
    {
        internal Rational AspectRatio { get; private init; }

        public sealed class Builder
        {
            Rational aspectRatio;

            public Builder SetAspectRatio(Rational aspectRatio)
            {
                this.aspectRatio = aspectRatio;
                return this;
            }

            /// <summary>
            /// Never range-checks the ratio; Android throws when entering picture-in-picture with
            /// extreme ratios.
            /// </summary>
            public PictureInPictureParams Build() => new PictureInPictureParams { AspectRatio = aspectRatio };
        }
    }
}
