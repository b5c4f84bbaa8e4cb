using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RxNET.GUI.Tests
{
    /// <summary>
    /// Puts the control under test on a shown form, as a program does, and plays the user's
    /// actions on its child controls through their protected On* methods.
    /// </summary>
    public abstract class FormTest : IDisposable
    {
        private readonly Form m_xForm = new Form();

        protected T Put<T>(T xControl) where T : Control
        {
            this.m_xForm.Controls.Add(xControl);
            this.m_xForm.Show();
            return xControl;
        }

        protected static T Child<T>(Control xParent, string sName) where T : Control
        {
            return (T)xParent.Controls.Find(sName, true)[0];
        }

        protected static void Raise(Control xControl, string sMethod, EventArgs xArgs)
        {
            MethodInfo xMethod = typeof(Control).GetMethod(sMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { xArgs.GetType() }, null);
            xMethod.Invoke(xControl, new object[] { xArgs });
        }

        protected static void Pump(int iMilliseconds)
        {
            Stopwatch xWatch = Stopwatch.StartNew();
            while (xWatch.ElapsedMilliseconds < iMilliseconds)
            {
                Application.DoEvents();
            }
        }

        public void Dispose()
        {
            this.m_xForm.Dispose();
        }
    }
}
