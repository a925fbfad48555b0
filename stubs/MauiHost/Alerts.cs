// Stands in for the Android alert dialogs: each DisplayAlert prints "[alert] <title>: <message>" and is
// answered at once, with the next queued answer (Answers) or else with its accept button.
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace MauiHost
{
    public static class Alerts
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Answers for the next two-button alerts: true = accept, false = cancel.</summary>
        public static readonly ConcurrentQueue<bool> Answers = new();

        internal static void Attach(Window window)
        {
            var assembly = typeof(Page).Assembly;
            var subscriptionType = assembly.GetType("Microsoft.Maui.Controls.Platform.IAlertManagerSubscription");
            var noFallback = Expression.Lambda(typeof(Func<>).MakeGenericType(subscriptionType), Expression.Constant(null, subscriptionType)).Compile();
            var subscription = assembly.GetType("Microsoft.Maui.Controls.Platform.DelegateAlertSubscription").GetConstructors(Any)[0].Invoke(
            [
                (Func<Page, AlertArguments, Task<bool>>)Answer,
                (Func<Page, ActionSheetArguments, Task<string>>)((_, a) => Task.FromResult(a.Cancel)),
                (Func<Page, PromptArguments, Task<string>>)((_, a) => Task.FromResult(a.InitialValue)),
                noFallback,
            ]);
            var alertManager = typeof(Window).GetProperty("AlertManager", Any).GetValue(window);
            var field = alertManager.GetType().GetField("_subscription", Any);
            field.SetValue(alertManager, subscription);

            // A new root page drops the subscription, so it is put back as the page arrives.
            window.DescendantAdded += (_, _) => field.SetValue(alertManager, subscription);
        }

        static Task<bool> Answer(Page page, AlertArguments alert)
        {
            Console.WriteLine($"[alert] {alert.Title}: {alert.Message}");
            return Task.FromResult(alert.Accept != null && (!Answers.TryDequeue(out var accept) || accept));
        }
    }
}
