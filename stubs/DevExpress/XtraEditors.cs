// Stand-in for DevExpress's editors, which no registry here serves: each hands on to Windows Forms.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors {

	public static class WindowsFormsSettings {

		// There are no DevExpress settings in the application's configuration to load.
		public static void LoadApplicationSettings() {
		}
	}

	public class XtraForm : Form {

		public XtraForm() {
			if (AppearanceObject.DefaultFont != null)
				Font = AppearanceObject.DefaultFont;
		}
	}

	public class TextEdit : TextBox {
	}

	public class SimpleButton : Button {

		public SimpleButton() {
			ImageOptions = new SimpleButtonImageOptions(this);
		}

		public SimpleButtonImageOptions ImageOptions { get; }
	}

	public class SimpleButtonImageOptions {

		private readonly Button button;

		public SimpleButtonImageOptions(Button button) {
			this.button = button;
		}

		public Image Image {
			get { return button.Image; }
			set { button.Image = value; }
		}

		// Windows Forms can't draw an SVG image, so the button only keeps it.
		public SvgImage SvgImage { get; set; }
	}

	public class AutoCloseOptions {

		public int Delay { get; set; }

		public bool ShowTimerOnDefaultButton { get; set; }
	}

	public class XtraMessageBoxArgs {

		public string Caption { get; set; }

		public string Text { get; set; }

		public DialogResult[] Buttons { get; set; }

		public AutoCloseOptions AutoCloseOptions { get; } = new AutoCloseOptions();
	}

	public static class XtraMessageBox {

		/// <summary>
		/// Shows a modal box whose first button is the default one. With a Delay, the box closes
		/// itself after that many milliseconds as if the default button were pressed.
		/// </summary>
		public static DialogResult Show(XtraMessageBoxArgs args) {
			using (var form = new XtraForm { Text = args.Caption, ClientSize = new Size(420, 130), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false })
			using (var timer = new Timer { Interval = 1000 }) {
				var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
				foreach (var result in args.Buttons)
					buttons.Controls.Add(new Button { Text = result.ToString(), DialogResult = result });
				var defaultButton = (Button)buttons.Controls[0];
				var defaultText = defaultButton.Text;
				var secondsLeft = (args.AutoCloseOptions.Delay + 999) / 1000;

				form.Controls.Add(new Label { Text = args.Text, Dock = DockStyle.Fill, Padding = new Padding(12) });
				form.Controls.Add(buttons);
				form.AcceptButton = defaultButton;

				void ShowSecondsLeft() {
					if (args.AutoCloseOptions.ShowTimerOnDefaultButton)
						defaultButton.Text = defaultText + " (" + secondsLeft + ")";
				}

				timer.Tick += (sender, e) => {
					if (--secondsLeft <= 0)
						form.DialogResult = defaultButton.DialogResult;
					else
						ShowSecondsLeft();
				};

				if (secondsLeft > 0) {
					ShowSecondsLeft();
					timer.Start();
				}

				return form.ShowDialog();
			}
		}
	}
}
