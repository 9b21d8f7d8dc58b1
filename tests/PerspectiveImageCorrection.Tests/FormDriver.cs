/*
 * Opens Form1 as a user would see it and reaches its private fields and protected event methods by
 * reflection to fake clicks, keys and drops. Modal dialogs block the calling thread, so Modal
 * polls Application.OpenForms on a WinForms timer whose ticks run inside the dialog's own message
 * loop, and answers each new modal form; Message and FileDialog build on it. Picture writes test
 * images into a per-driver temporary folder that Dispose deletes. The assembly attribute turns off
 * parallel test runs, so only one test drives forms at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PerspectiveImageCorrection.Tests
{
    /// <summary>
    /// Drives a shown Form1 as a user would: clicks, drops, keys and the modal dialogs that follow.
    /// </summary>
    public class FormDriver : IDisposable
    {
        /// <summary>
        /// Both public and private instance members, so private controls and protected On...
        /// methods are found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public readonly Form1 Form = new Form1();
        /// <summary>
        /// A GUID makes the folder unique for each driver, so files of different tests never clash.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "pic-tests-" + Guid.NewGuid().ToString("N"));

        public FormDriver()
        {
            Directory.CreateDirectory(Dir);
            Form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            Form.Dispose();
            Directory.Delete(Dir, true);
        }

        public T Get<T>(string field)
        {
            // GetField gives null for an unknown name, so a misspelt field ends in a
            // NullReferenceException; a field of another type fails the cast.
            return (T)typeof(Form1).GetField(field, Any).GetValue(Form);
        }

        public ImageBox Left { get { return Get<ImageBox>("CVimageBoxLeft"); } }
        public ImageBox Right { get { return Get<ImageBox>("CVimageBoxRight"); } }
        public string Text(string field) { return Get<Control>(field).Text; }

        public static void Raise(object target, string method, EventArgs e)
        {
            // Calls the protected handler directly, as if Windows had raised the event; no real
            // mouse or keyboard message is sent.
            target.GetType().GetMethod(method, Any).Invoke(target, new object[] { e });
        }

        public void Click(ImageBox box, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            Raise(box, "OnMouseClick", new MouseEventArgs(button, 1, x, y, 0));
        }

        public void Press(string textBox, Keys key)
        {
            Raise(Get<TextBox>(textBox), "OnKeyDown", new KeyEventArgs(key));
        }

        public void Drop(string path)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            // The drop carries one path in the FileDrop format; OnDragEnter is never called, only
            // OnDragDrop.
            Raise(Form, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Application.DoEvents();
        }

        /// <summary>
        /// Runs action; each modal dialog that it opens in turn is handed to the next answer (the
        /// others are closed). Returns their messages, or titles where they have none.
        /// </summary>
        public static List<string> Modal(Action action, params Action<Form>[] answers)
        {
            List<string> texts = new List<string>();
            List<Form> seen = new List<Form>();
            // A Windows Forms timer ticks on this thread, so it still runs while action sits in a
            // modal dialog's message loop.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // seen keeps a dialog that is still closing from being answered a second time.
                    if (f.Modal && f.Visible && !seen.Contains(f))
                    {
                        seen.Add(f);
                        FieldInfo message = f.GetType().GetField("msgbox_text", Any);
                        texts.Add(message != null ? (string)message.GetValue(f) : f.Text);
                        // The first new dialog goes to answers[0], the second to answers[1]; any
                        // beyond the answers are closed so action cannot hang.
                        if (seen.Count <= answers.Length) answers[seen.Count - 1](f); else f.Close();
                        // Only one dialog is handled per tick; a later one is picked up on a
                        // following tick, 50 ms on.
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Stopping in finally keeps the timer from outliving an action that throws.
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// The message of the first dialog that action opens, or null.
        /// </summary>
        public static string Message(Action action)
        {
            List<string> texts = Modal(action);
            return texts.Count > 0 ? texts[0] : null;
        }

        /// <summary>
        /// Answers the open or save file dialog that action opens with the file name, as typed into
        /// its name box; returns the message of a dialog that follows, or null.
        /// </summary>
        public static string FileDialog(Action action, string fileName)
        {
            List<string> texts = Modal(action, dialog =>
            {
                Button ok = null;
                foreach (Control c in dialog.Controls)
                {
                    ComboBox box = c as ComboBox;
                    // Every combo box that accepts typing gets the name; drop-down-list boxes are
                    // left alone.
                    if (box != null && box.DropDownStyle != ComboBoxStyle.DropDownList) box.Text = fileName;
                    if (c is Button && (c.Text == "Open" || c.Text == "Save")) ok = (Button)c;
                }
                // If no button is labelled Open or Save, ok stays null and this throws.
                ok.PerformClick();
            });
            // texts[0] is the file dialog itself, so the message that follows it is the second
            // entry.
            return texts.Count > 1 ? texts[1] : null;
        }

        public string Picture(string name, int width, int height, Action<Graphics> draw)
        {
            string path = Path.Combine(Dir, name);
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Undrawn areas are grey, which the tests compare against Color.Gray.
                    g.Clear(Color.Gray);
                    draw(g);
                }
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        public static void AssertPixel(Color expected, IImage image, int x, int y)
        {
            using (Bitmap bmp = image.ToBitmap())
            {
                // Compared as ARGB integers, since Color equality also compares names and a named
                // colour never equals a pixel read back.
                Assert.Equal(expected.ToArgb(), bmp.GetPixel(x, y).ToArgb());
            }
        }
    }
}
