/*
 * Supplies reflection and OS-level helpers for the tests. It invokes, reads and writes private
 * members, and resets and queries uremasse.mdb through OleDb types looked up by name in the
 * application assembly. It also counts this process's open files under /proc and closes modal
 * windows from a Windows Forms timer while an action runs. Each query helper opens and closes its
 * own connection, so nothing is shared between calls.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Amazon1.Tests
{
    /// <summary>テストの補助: 非公開メンバーの呼び出しとメッセージボックスの自動クローズ。</summary>
    static class TestHelpers
    {
        /// <summary>
        /// Static and non-public flags are included so private handlers, fields and static methods
        /// can all be reached.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>exe と uremasse.mdb のあるフォルダ (テストは -noshadow で動く)</summary>
        public static string ExeDir => Path.GetDirectoryName(typeof(Form1).Assembly.Location);

        /// <summary>uremasse.mdb を空の状態に戻す</summary>
        public static void ResetDb()
        {
            // 閉じられていない接続を先に片付ける
            GC.Collect();
            GC.WaitForPendingFinalizers();
            string db = Path.Combine(ExeDir, "uremasse.mdb");
            // Leftover -wal and -shm side files are removed so they are not applied to the fresh
            // copy; File.Delete does not throw when a file is absent.
            File.Delete(db + "-wal");
            File.Delete(db + "-shm");
            // The empty template overwrites the database in place, giving every test that calls
            // this an empty set of tables.
            File.Copy(Path.Combine(ExeDir, "uremasse.empty"), db, true);
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>このプロセスが開いているファイルのうち、パスに name を含むものの数 (/proc/self/fd)</summary>
        public static int OpenFiles(string name)
        {
            var buffer = new byte[4096];
            return Directory.GetFiles("/proc/self/fd").Count(fd =>
            {
                // readlink returns the length of the link target without a terminator, or -1 on
                // failure, so only positive lengths are decoded.
                int n = readlink(fd, buffer, buffer.Length);
                return n > 0 && System.Text.Encoding.UTF8.GetString(buffer, 0, n).Contains(name);
            });
        }

        // exe の中の System.Data.OleDb (Jet の代わり) の型。テストからは名前で使う
        static Type OleDb(string name) => typeof(Form1).Assembly.GetType("System.Data.OleDb." + name);

        /// <summary>Form1 と同じ接続文字列で uremasse.mdb への接続を開く</summary>
        public static object Open()
        {
            object cn = Activator.CreateInstance(OleDb("OleDbConnection"));
            cn.GetType().GetProperty("ConnectionString").SetValue(cn, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                + ExeDir + "\\uremasse.mdb;Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD");
            Call(cn, "Open");
            return cn;
        }

        /// <summary>select の結果</summary>
        public static DataTable Rows(string sql)
        {
            object cn = Open();
            var ds = new DataSet();
            // The adapter is built from the SQL text and the connection, and Fill puts the result
            // into a table named "t".
            Call(Activator.CreateInstance(OleDb("OleDbDataAdapter"), sql, cn), "Fill", ds, "t");
            Call(cn, "Close");
            return ds.Tables["t"];
        }

        /// <summary>select 以外の SQL を実行する</summary>
        public static void Exec(string sql)
        {
            object cn = Open();
            Call(Activator.CreateInstance(OleDb("OleDbCommand"), sql, cn), "ExecuteNonQuery");
            Call(cn, "Close");
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Passing a Type invokes a static method on it, with a null target.
            var type = target as Type ?? target.GetType();
            // Methods are matched only by name and parameter count; the first match found is
            // invoked.
            foreach (var m in type.GetMethods(All))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                {
                    // The inner exception is rethrown so tests see the handler's own exception
                    // type rather than the reflection wrapper.
                    try { return m.Invoke(target is Type ? null : target, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            throw new MissingMethodException(type.Name, name);
        }

        public static object Get(object target, string name)
        {
            // Only fields are looked up, not properties, so controls must be reached through their
            // backing fields.
            var f = target.GetType().GetField(name, All);
            return f.GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, All).SetValue(target, value);
        }

        /// <summary>
        /// action の間に開いたモーダルのメッセージボックス・ダイアログを閉じる。閉じたフォームの文字列 (メッセージボックスは本文も) を返す。
        /// </summary>
        public static string WithModalCloser(Action action, Func<Form, bool> onDialog = null)
        {
            var texts = new System.Text.StringBuilder();
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // message loop that the action enters.
            var timer = new Timer { Interval = 200 };
            var before = new System.Collections.Generic.HashSet<Form>();
            // Forms that were already open are recorded and never closed.
            foreach (Form f in Application.OpenForms) before.Add(f);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (before.Contains(f) || !f.Modal) continue;
                    // Message boxes are never passed to the callback; a callback result of true
                    // means the dialog is being handled and must stay open.
                    if (onDialog != null && !f.GetType().Name.Contains("MessageBox") && onDialog(f)) continue;
                    texts.Append(f.Text).Append('|');
                    var message = f.GetType().GetField("msgbox_text", All); // Mono のメッセージボックスの本文
                    if (message != null) texts.Append(message.GetValue(f)).Append('|');
                    foreach (Control c in f.Controls) texts.Append(c.Text).Append('|');
                    // Setting DialogResult to OK makes ShowDialog report OK, so confirmations
                    // count as accepted.
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                    // Only one form is closed per tick, and the loop stops after it because
                    // closing changes Application.OpenForms; nested dialogs are closed on later
                    // ticks.
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts.ToString();
        }
    }
}
