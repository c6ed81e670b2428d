using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CalroRia.Tests
{
    /// <summary>
    /// A program's main form, shown on a saved port with the default command timeout, as the
    /// program starts it; closing it stops the reader.
    /// </summary>
    public abstract class ShownProgram : IDisposable
    {
        private Form form;
        private CalroRia.Common.Reader reader;

        protected ShownProgram(string _userSubKey, string _portName)
        {
            Registry.CurrentUser.CreateSubKey(_userSubKey).SetValue("PortName", _portName);
            Registry.CurrentUser.CreateSubKey(_userSubKey).SetValue("CommandTimeoutMillis", 1000);
        }

        protected void Show(Form _form, CalroRia.Common.Reader _reader)
        {
            form = _form;
            reader = _reader;
            form.Show();
        }

        /// <summary>Waits for the reader to connect, then clicks the card panel's type button.</summary>
        public void OpenDataView(string _button)
        {
            Ui.AssertEventually(() => reader.PortState == CalroRia.Common.PortState.Connected, "connected");
            Click("cardPanel." + _button);
        }

        public T Get<T>(string _path)
        {
            return Ui.Get<T>(form, _path);
        }

        public void Click(string _path)
        {
            int dot = _path.LastIndexOf('.');
            Ui.Click(dot < 0 ? form : Get<object>(_path.Substring(0, dot)), _path.Substring(dot + 1));
        }

        public virtual void Dispose()
        {
            form.Close();
            form.Dispose();
        }
    }

    /// <summary>
    /// Drives the programs' own controls as a user would: clicks, typed keys and answers to the
    /// modal dialogs they open.
    /// </summary>
    public static class Ui
    {
        /// <summary>Reads a control by its field path from the owner, e.g. "dataPanel.pictureBox".</summary>
        public static T Get<T>(object _owner, string _path)
        {
            object value = _owner;
            foreach (string name in _path.Split('.'))
            {
                FieldInfo field = null;
                for (Type type = value.GetType(); field == null; type = type.BaseType)
                {
                    field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                }
                value = field.GetValue(value);
            }
            return (T)value;
        }

        public static void Click(object _owner, string _field)
        {
            object item = Get<object>(_owner, _field);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                ((Button)item).PerformClick();
            }
        }

        /// <summary>Presses the button with this text, wherever it is on the form.</summary>
        public static void Press(Control _form, string _text)
        {
            Button button = All(_form).OfType<Button>().First(b => b.Text.Replace("&", "") == _text);
            button.PerformClick();
        }

        /// <summary>Types the text into the box through its key events, from the caret.</summary>
        public static void Type(TextBox _box, string _text, int _caret = -1)
        {
            if (_caret >= 0)
            {
                _box.SelectionStart = _caret;
            }
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (char c in _text)
            {
                onKeyPress.Invoke(_box, new object[] { new KeyPressEventArgs(c) });
            }
        }

        /// <summary>
        /// Runs the answer on the first form of this type (by name, so MessageBox's own form can be
        /// met) that shows from now on, from inside its modal loop.
        /// </summary>
        public static void WhenShown(string _typeName, Action<Form> _answer)
        {
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == _typeName && f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    _answer(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Opens a dialog with the click, reads what it shows and presses the button; returns what
        /// was read, or null when no such dialog showed.
        /// </summary>
        public static string Answer(Action _click, string _typeName, Func<Form, string> _read, string _button = "OK")
        {
            string read = null;
            WhenShown(_typeName, f =>
            {
                read = _read(f);
                Press(f, _button);
            });
            _click();
            return read;
        }

        public static void AssertEventually(Func<bool> _condition, string _what)
        {
            Assert.True(Wait.Until(_condition, 10000), _what);
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control _parent)
        {
            foreach (Control child in _parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
