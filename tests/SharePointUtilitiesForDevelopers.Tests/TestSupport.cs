using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using SharePointStub;
using Xunit;

// The forms share one UI thread's worth of state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SharePointUtilitiesForDevelopers.Tests
{
    /// <summary>
    /// The SharePoint stand-in, started in-process on a free loopback port.
    /// </summary>
    public sealed class StubSite : IDisposable
    {
        private readonly SharePointStubServer server;

        public StubSite()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            this.server = new SharePointStubServer(port, null);
            this.server.Start();
            this.Url = "http://localhost:" + port + "/sites/demo";
        }

        public string Url { get; private set; }

        public void Dispose()
        {
            this.server.Dispose();
        }
    }

    [CollectionDefinition("stub")]
    public class StubCollection : ICollectionFixture<StubSite>
    {
    }

    /// <summary>
    /// Reaches a form's controls and drives its dialogs.
    /// </summary>
    public static class FormDriver
    {
        public static T Get<T>(this Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs act while a timer gives answer to each message box that comes up (under Mono, a
        /// form of its own), and returns how many it answered.
        /// </summary>
        public static int AnsweringMessageBoxes(DialogResult answer, Action act)
        {
            var answered = 0;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None);
                        if (box != null)
                        {
                            answered++;
                            box.DialogResult = answer;
                        }
                    };
                timer.Start();
                act();
            }

            return answered;
        }

        /// <summary>
        /// Runs open, which shows a modal dialog of type T; once it is shown and no message box is
        /// up over it, handle runs on it and the dialog is closed if it is still open. An assertion
        /// that fails in handle is thrown here.
        /// </summary>
        public static void WithDialog<T>(Action open, Action<T> handle) where T : Form
        {
            ExceptionDispatchInfo failure = null;
            var shown = false;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
                {
                    var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);

                    // Under Mono a MessageBox is a form of its own: the dialog is ready once none is up over it.
                    if (dialog == null || Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm"))
                    {
                        return;
                    }

                    timer.Stop();
                    shown = true;
                    try
                    {
                        handle(dialog);
                    }
                    catch (Exception ex)
                    {
                        failure = ExceptionDispatchInfo.Capture(ex);
                    }

                    if (dialog.Visible)
                    {
                        dialog.Close();
                    }
                };
            timer.Start();
            open();
            timer.Dispose();
            Assert.True(shown, typeof(T).Name + " was not shown.");
            if (failure != null)
            {
                failure.Throw();
            }
        }
    }
}
