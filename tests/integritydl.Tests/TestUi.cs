using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace integritydl.Tests
{
    /// <summary>
    /// Runs Form1 as Program does, on an STA thread with a message loop, and reaches its private
    /// members by reflection.
    /// </summary>
    static class TestUi
    {
        /// <summary>
        /// One UI thread for all tests: under Mono, asynchronous completions go to the first UI
        /// thread of the process.
        /// </summary>
        static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = new System.Collections.Concurrent.BlockingCollection<Action>();
        static Thread uiThread;
        static readonly List<System.Windows.Forms.Timer> answerTimers = new List<System.Windows.Forms.Timer>();

        /// <summary>
        /// Fresh settings with the terms accepted, then body on the UI thread with a shown Form1;
        /// before runs on the UI thread ahead of Form1's constructor.
        /// </summary>
        public static void WithForm1(Action<Form1> body, Action before = null)
        {
            Properties.Settings.Default.Reset();
            Properties.Settings.Default.accept = true;
            Exception error = null;
            ManualResetEventSlim finished = new ManualResetEventSlim();
            if (uiThread == null)
            {
                uiThread = new Thread(() =>
                {
                    foreach (Action action in uiWork.GetConsumingEnumerable())
                    {
                        action();
                    }
                }) { IsBackground = true };
                uiThread.SetApartmentState(ApartmentState.STA);
                uiThread.Start();
            }
            uiWork.Add(() =>
            {
                Form1 form1 = null;
                try
                {
                    before?.Invoke();
                    form1 = new Form1();
                    form1.Show();
                    Pump(() => Get<bool>(form1, "initOk"), 10000);
                    body(form1);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form != form1)
                        {
                            form.Close();
                        }
                    }
                    // Form1's timers outlive the form; a stale polling timer would keep reading the clipboard.
                    foreach (FieldInfo timer in typeof(Form1).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
                    {
                        ((System.Windows.Forms.Timer)timer.GetValue(form1))?.Stop();
                    }
                    form1?.Dispose();
                    // The UI thread outlives the test: its dialog answers end with it.
                    answerTimers.ForEach(timer => timer.Dispose());
                    answerTimers.Clear();
                    finished.Set();
                }
            });
            finished.Wait();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>
        /// Handles the UI's messages until done is true; false when ms ran out.
        /// </summary>
        public static bool Pump(Func<bool> done, int ms)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!done())
            {
                if (stopwatch.ElapsedMilliseconds > ms)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        static MemberInfo Member(object o, string name)
        {
            Type type = o as Type ?? o.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            return (MemberInfo)type.GetField(name, flags) ?? type.GetProperty(name, flags);
        }

        public static T Get<T>(object o, string name)
        {
            MemberInfo member = Member(o, name);
            object target = o is Type ? null : o;
            return (T)(member is FieldInfo field ? field.GetValue(target) : ((PropertyInfo)member).GetValue(target));
        }

        public static void Set(object o, string name, object value)
        {
            MemberInfo member = Member(o, name);
            object target = o is Type ? null : o;
            if (member is FieldInfo field)
            {
                field.SetValue(target, value);
            }
            else
            {
                ((PropertyInfo)member).SetValue(target, value);
            }
        }

        public static object Call(object o, string name, params object[] args)
        {
            Type type = o as Type ?? o.GetType();
            MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            return method.Invoke(o is Type ? null : o, args);
        }

        /// <summary>
        /// Closes each dialog that opens while the UI waits, with the answer that answer gives.
        /// </summary>
        public static void AnswerDialogs(Func<Form, DialogResult> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            answerTimers.Add(timer);
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal)
                    {
                        form.DialogResult = answer(form);
                    }
                }
            };
            timer.Start();
        }
    }

    /// <summary>
    /// An HTTP server on 127.0.0.1 that answers each path with its handler.
    /// </summary>
    sealed class TestServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly Dictionary<string, Action<HttpListenerContext>> Routes = new Dictionary<string, Action<HttpListenerContext>>();
        public readonly List<HttpListenerRequest> Requests = new List<HttpListenerRequest>();
        public readonly string Url;
        volatile bool stopped;

        public TestServer()
        {
            int port = new Random().Next(20000, 40000);
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            // Under Mono IsListening can stay true after Close, and GetContext then throws at once.
            while (!stopped)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    lock (Requests)
                    {
                        Requests.Add(context.Request);
                    }
                    Action<HttpListenerContext> handler;
                    if (Routes.TryGetValue(context.Request.Url.AbsolutePath, out handler))
                    {
                        handler(context);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    context.Response.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A route that sends the bytes with Content-Length, Content-Type and Last-Modified.
        /// </summary>
        public void File(string path, byte[] data, string contentType = "application/octet-stream")
        {
            Routes[path] = context =>
            {
                context.Response.ContentType = contentType;
                context.Response.Headers["Last-Modified"] = new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToString("R");
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
            };
        }

        public void Redirect(string path, string target)
        {
            Routes[path] = context => context.Response.Redirect(target);
        }

        public void Dispose()
        {
            stopped = true;
            listener.Close();
        }
    }
}
