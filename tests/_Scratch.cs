using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
namespace Amazon1.Tests
{
    public class ScratchPc
    {
        public static string Dump(Action a)
        {
            var sb = new System.Text.StringBuilder();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!f.Modal) continue;
                    foreach (var fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                        if (fi.FieldType == typeof(string)) sb.Append(fi.Name + "=" + fi.GetValue(f) + "\n");
                    f.Close(); break;
                }
            };
            timer.Start();
            try { a(); } finally { timer.Stop(); }
            return sb.ToString();
        }
    }
}
