using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace windowinvert.Tests
{
    /// <summary>
    /// Starts the program's main form as Program does, and reaches its settings and members.
    /// </summary>
    static class App
    {
        const BindingFlags all = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object settings
        {
            get { return typeof(Form1).Assembly.GetType("windowinvert.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>
        /// A first start: the settings at their defaults, then Form1 loaded and shown.
        /// </summary>
        public static Form1 start(bool reset = true)
        {
            if (reset)
            {
                call(settings, "Reset");
            }
            Form1 form = new Form1();
            form.Show();
            pump();
            return form;
        }

        public static void close(Form1 form)
        {
            set(form, "exitCtxMenuClicked", true);
            form.Close();
            form.Dispose();
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Close();
            }
            pump();
        }

        public static void pump(int times = 5)
        {
            for (int i = 0; i < times; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static T setting<T>(string name)
        {
            return (T)settings.GetType().GetProperty(name).GetValue(settings);
        }

        public static void setSetting(string name, object value)
        {
            settings.GetType().GetProperty(name).SetValue(settings, value);
        }

        public static StringCollection list(string name)
        {
            return setting<StringCollection>(name);
        }

        public static T get<T>(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            object instance = target is Type ? null : target;
            FieldInfo field = type.GetField(name, all);
            return (T)(field != null ? field.GetValue(instance) : type.GetProperty(name, all).GetValue(instance));
        }

        public static void set(object target, string name, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(name, all).SetValue(target is Type ? null : target, value);
        }

        public static object call(object target, string name, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethods(all).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Runs the action on the next form of the type, once it is open: the way a test uses a
        /// modal dialog that a menu item opens.
        /// </summary>
        public static void whenOpen<T>(Action<T> action) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += (sender, e) =>
            {
                T open = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (++ticks == 100)
                {
                    timer.Stop();
                }
                else if (open != null)
                {
                    timer.Stop();
                    action(open);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Answers the next message dialog with the result; the text it showed comes back in
        /// the returned holder.
        /// </summary>
        public static string[] answer(DialogResult result)
        {
            string[] shown = { null };
            whenOpen<FormMessage>(message =>
            {
                shown[0] = message.Controls["tbText"].Text;
                message.DialogResult = result;
            });
            return shown;
        }

        /// <summary>
        /// Clicks a drop-down item of a menu as the menu does: opening, then the click event.
        /// </summary>
        public static void click(ToolStripMenuItem menu, ToolStripItem item)
        {
            call(menu, "OnDropDownShow", EventArgs.Empty);
            if (item != null)
            {
                call(menu, "OnDropDownItemClicked", new ToolStripItemClickedEventArgs(item));
            }
            pump(2);
        }
    }
}
