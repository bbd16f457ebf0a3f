/*
 * Drives the FotoLoader main window and its per-vehicle photo panels in-process. Both tests show a
 * Form1 and click its buttons, raise the protected event methods of inner controls through Raise,
 * and check the panels and the FOTO1..FOTO4 and Tipo_Stock properties that result. Find reaches
 * controls nested anywhere under a panel by name. Photo writes small JPEG files whose sizes the
 * zoom window later reports.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FotoLoader;
using Xunit;

namespace Tests
{
	public class FotoLoaderWindowTests
	{
		/// <summary>Raises a control's event through its protected On... method, as the toolkit does.</summary>
		internal static void Raise(Control control, string method, EventArgs e)
		{
			// The method is looked up on Control, but Invoke still dispatches virtually, so an
			// override in the control's own class runs and its handlers fire. A name that matches
			// no method makes GetMethod return null, and Invoke then throws
			// NullReferenceException.
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			// Searches the whole subtree (second argument true) and takes the first match; a name
			// that matches nothing throws IndexOutOfRangeException.
			return (T)parent.Controls.Find(name, true)[0];
		}

		public static string Photo(string folder, string name, int width, int height)
		{
			string path = Path.Combine(folder, name);
			using (Bitmap b = new Bitmap(width, height))
			{
				// The colour depends on the size, e.g. 40 by 30 gives (40, 30, 90); the % 256
				// keeps each channel in range for larger sizes.
				using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.FromArgb(width % 256, height % 256, 90));
				b.Save(path, ImageFormat.Jpeg);
			}
			return path;
		}

		[Fact]
		public void MainWindowAddsAndRemovesVehiclePanels()
		{
			using (Form1 form = new Form1())
			{
				form.Show();
				// Lets pending window messages be handled before the checks.
				Application.DoEvents();
				Assert.Equal(new[] { "Nuovo", "Elimina", "Invia" }, new[] { form.btnNuovo.Text, form.btnElimina.Text, form.btnInvia.Text });
				Assert.NotNull(form.btnNuovo.Image);
				Assert.NotNull(form.btnInvia.Image);

				form.btnNuovo.PerformClick();
				form.btnNuovo.PerformClick();
				Assert.Equal(2, form.panelVeicoli.Controls.Count);
				ImageControl first = (ImageControl)form.panelVeicoli.Controls[0];
				Assert.Equal("Usato", first.Tipo_Stock);

				Panel text = Find<Panel>(first, "panelTEXT");
				// The test expects each click to toggle selection. After two clicks the panel is
				// unselected and Elimina removes nothing; a third click selects it and Elimina
				// removes just that panel.
				Raise(text, "OnClick", EventArgs.Empty);
				Raise(text, "OnClick", EventArgs.Empty);
				form.btnElimina.PerformClick();
				Assert.Equal(2, form.panelVeicoli.Controls.Count);
				Raise(text, "OnClick", EventArgs.Empty);
				form.btnElimina.PerformClick();
				Assert.Single(form.panelVeicoli.Controls);
				Assert.DoesNotContain(first, form.panelVeicoli.Controls.Cast<Control>());
			}
		}

		[Fact]
		public void PhotoPanelLoadsSwapsDeletesAndZooms()
		{
			string folder = Server.NewFolder();
			string one = Photo(folder, "uno.jpg", 40, 30), two = Photo(folder, "due.jpg", 30, 40), three = Photo(folder, "tre.jpg", 20, 20);
			using (Form1 form = new Form1())
			{
				form.Show();
				form.btnNuovo.PerformClick();
				ImageControl panel = (ImageControl)form.panelVeicoli.Controls[0];
				// A slot never filled reads as a single space.
				Assert.Equal(" ", panel.FOTO2);
				panel.FOTO1 = one;
				panel.FOTO2 = two;
				Assert.Equal(one, panel.FOTO1);
				Assert.Equal(two, panel.FOTO2);

				// A filled slot takes a new file only when its back colour is Blue.
				panel.FOTO1 = three;
				Assert.Equal(one, panel.FOTO1);
				PictureBox picture1 = Find<PictureBox>(panel, "picture1"), picture2 = Find<PictureBox>(panel, "picture2");
				picture1.BackColor = Color.Blue;
				panel.FOTO1 = three;
				Assert.Equal(three, panel.FOTO1);

				// A file that is not an image is skipped, whether set or dropped with photos.
				string text = Server.File(folder, "nota.txt", new byte[] { 110, 111 });
				panel.FOTO4 = text;
				Assert.Equal(" ", panel.FOTO4);
				// The drop targets picture5, yet the image is expected in FOTO3, which at this
				// point is the first empty slot after slots 1 and 2.
				Raise(Find<PictureBox>(panel, "picture5"), "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { text, one }), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
				Assert.Equal(one, panel.FOTO3);

				// Dragging slot 2 onto slot 1 swaps their photos.
				panel._leavePicture = picture2;
				typeof(ImageControl).GetField("allowDropping", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(panel, true);
				Image dragged = picture2.Image, target = picture1.Image;
				Raise(picture1, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.Bitmap, dragged), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
				Assert.Equal(new[] { two, three }, new[] { panel.FOTO1, panel.FOTO2 });
				// The Image objects themselves change places, so nothing is reloaded from disk.
				Assert.Same(dragged, picture1.Image);
				Assert.Same(target, picture2.Image);

				// Elimina on the context menu clears the slot last pressed with another button.
				Raise(picture2, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
				picture2.ContextMenuStrip.Items[0].PerformClick();
				// A slot cleared through the menu reads as an empty string, not the single space
				// of a never-filled slot.
				Assert.Equal("", panel.FOTO2);
				Assert.Null(picture2.Image);

				int open = Application.OpenForms.Count;
				// Double-clicking opens a zoom form, taken to be the last one in OpenForms. After
				// the swap slot 1 holds due.jpg, so the form is titled with that name and its
				// first control has the photo's own 30 by 40 size.
				Raise(picture1, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(open + 1, Application.OpenForms.Count);
				Form zoom = Application.OpenForms[open];
				Assert.Equal("due.jpg", zoom.Text);
				Assert.Equal(new Size(30, 40), zoom.Controls[0].Size);
				zoom.Close();

				// The test expects the stock type to be matched without regard to case, and any
				// other value, such as "km zero", to read back as "Usato".
				panel.Tipo_Stock = "NUOVO";
				Assert.Equal("Nuovo", panel.Tipo_Stock);
				panel.Tipo_Stock = "km zero";
				Assert.Equal("Usato", panel.Tipo_Stock);
			}
		}
	}
}
