/*
 * Checks the main window's title and menus, the text of the about dialog, the user manual beside
 * the built assembly, the exit item, and the Geometry line helpers with worked numbers. Each form
 * test opens Form1 through FormDriver, whose disposal also deletes its temporary folder.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PerspectiveImageCorrection.Tests
{
    public class AppTests
    {
        [Fact]
        public void WindowOpensWithTitleAndMenu()
        {
            using (FormDriver d = new FormDriver())
            {
                Assert.Equal("Perspective Image Correction", d.Form.Text);
                Assert.True(d.Form.Visible);
                Assert.Equal("&File", d.Get<ToolStripMenuItem>("fileToolStripMenuItem").Text);
                Assert.Equal("&Options", d.Get<ToolStripMenuItem>("optionsToolStripMenuItem").Text);
                Assert.Equal("?", d.Get<ToolStripMenuItem>("toolStripMenuItem1").Text);
                Assert.NotNull(d.Get<Button>("BtnLoad").BackgroundImage);
            }
        }

        [Fact]
        public void AboutShowsTheTextItIsGiven()
        {
            using (FormDriver d = new FormDriver())
            {
                string shown = null;
                // The about dialog is modal, so PerformClick blocks; Modal's timer hands the
                // dialog to this answer, which reads its text box and clicks the accept button to
                // close it and end the wait.
                FormDriver.Modal(() => d.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick(), about =>
                {
                    Assert.IsType<AboutForm>(about);
                    foreach (Control c in about.Controls)
                    {
                        if (c is TextBox) shown = c.Text;
                    }
                    about.AcceptButton.PerformClick();
                });
                Assert.StartsWith("Title      : Perspective Image Correction", shown);
                Assert.Contains("GNU General Public License", shown);
                Assert.Contains("Version    : ", shown);
            }
        }

        [Fact]
        public void UserManualShipsBesideTheProgram()
        {
            // CodeBase gives the assembly's location as a URI; LocalPath turns it into a file
            // path, so the manual is looked up in the build output folder.
            string manual = Path.Combine(Path.GetDirectoryName(new System.Uri(typeof(Form1).Assembly.CodeBase).LocalPath), "UserManual.pdf");
            Assert.StartsWith("%PDF", File.ReadAllText(manual));
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Get<ToolStripMenuItem>("exitToolStripMenuItem").PerformClick();
                Assert.False(d.Form.Visible);
            }
        }

        [Fact]
        public void LineHelpersGiveWhatTheirCommentsSay()
        {
            Geometry geo = new Geometry();

            // Through (0,0) and (2,4): slope 4 / 2 = 2, intercept 0, and y = 6 gives x = 6 / 2 =
            // 3.
            Gerade g = geo.Gerade_aus_2_Punkten(new PointF(0, 0), new PointF(2, 4));
            Assert.Equal(2, g.m);
            Assert.Equal(0, g.b);
            Assert.Equal(3, g.Get_X(6));
            // For two points with equal X the test expects slope 0 and intercept 1.
            Gerade vertical = geo.Gerade_aus_2_Punkten(new PointF(3, 1), new PointF(3, 5));
            Assert.Equal(0, vertical.m);
            Assert.Equal(1, vertical.b);

            // The parallel through (1,5) keeps slope 2; its intercept is 5 - 2 * 1 = 3.
            Gerade parallel = geo.Parallele_Gerade_Durch_Punkt(g, new PointF(1, 5));
            Assert.Equal(2, parallel.m);
            Assert.Equal(3, parallel.b, 5);

            // At x = 2 the line g has y = 4; the perpendicular's slope is -1/2, so b = 4 + 0.5 * 2
            // = 5.
            Gerade normal = geo.Senkrechte_auf_Gerade_in_PunktX(g, 2);
            Assert.Equal(-0.5, normal.m);
            Assert.Equal(5, normal.b);

            PointF cross = geo.Schnittpunkt_von_Geraden(g, normal);
            Assert.Equal(2, cross.X, 5);
            Assert.Equal(4, cross.Y, 5);
            // For parallel lines the test expects an X of 0.
            Assert.Equal(0, geo.Schnittpunkt_von_Geraden(g, parallel).X);

            Gerade diagonal = new Gerade(1, 0);
            // y = x and y = x + 2 lie |2 - 0| / √(1 + 1²) = √2 apart.
            Assert.Equal(System.Math.Sqrt(2), geo.Abstand_Paralleler_Geraden(diagonal, new Gerade(1, 2)), 5);
            Gerade shifted = geo.Parallele_Gerade_Im_Abstand(diagonal, 5);
            Assert.Equal(1, shifted.m);
            Assert.Equal(5, geo.Abstand_Paralleler_Geraden(diagonal, shifted), 4);
        }
    }
}
