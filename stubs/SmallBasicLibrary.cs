// Stands in for Microsoft's Small Basic library: only the members that the program calls,
// drawing with Windows Forms. Sound is a device, so its members only print what they would play.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library {
    public delegate void SmallBasicCallback();

    public struct Primitive {
        private readonly string text;

        private Primitive(string text) {
            this.text = text;
        }

        public static implicit operator Primitive(string text) {
            return new Primitive(text);
        }

        public static implicit operator Primitive(double number) {
            return new Primitive(number.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// This stub compares the exact text, so 1 and 1.0 are unequal here, while Small Basic
        /// compares two numeric values by their number.
        /// </summary>
        public static Primitive operator ==(Primitive left, Primitive right) {
            return left.text == right.text ? "True" : "False";
        }

        public static Primitive operator !=(Primitive left, Primitive right) {
            return left.text != right.text ? "True" : "False";
        }

        public static bool ConvertToBoolean(Primitive value) {
            return value.text == "True";
        }

        internal float ToNumber() {
            float number;
            float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            return number;
        }

        public override string ToString() {
            return text;
        }
    }

    public static class GraphicsWindow {
        internal static readonly Form form = new Form();
        private static readonly Bitmap canvas = new Bitmap(640, 480);

        public static event SmallBasicCallback MouseMove;
        public static event SmallBasicCallback KeyDown;

        public static Primitive BrushColor { get; set; }
        public static Primitive LastKey { get; private set; }

        public static Primitive MouseX {
            get { return form.PointToClient(Control.MousePosition).X; }
        }

        public static Primitive MouseY {
            get { return form.PointToClient(Control.MousePosition).Y; }
        }

        static GraphicsWindow() {
            Clear();
            form.Text = "GraphicsWindow";
            form.ClientSize = canvas.Size;
            form.BackgroundImage = canvas;
            form.MouseMove += delegate { MouseMove?.Invoke(); };
            form.KeyDown += (sender, e) => {
                LastKey = new KeysConverter().ConvertToString(e.KeyData);
                KeyDown?.Invoke();
            };
            form.Show();
        }

        public static void FillEllipse(Primitive x, Primitive y, Primitive width, Primitive height) {
            using (Graphics graphics = Graphics.FromImage(canvas))
            using (Brush brush = new SolidBrush(Color.FromName(BrushColor.ToString()))) {
                graphics.FillEllipse(brush, x.ToNumber(), y.ToNumber(), width.ToNumber(), height.ToNumber());
            }
            form.Invalidate();
        }

        public static void Clear() {
            using (Graphics graphics = Graphics.FromImage(canvas)) {
                graphics.Clear(Color.White);
            }
            form.Invalidate();
        }

        public static void Hide() {
            form.Hide();
        }
    }

    public static class Mouse {
        public static Primitive IsLeftButtonDown {
            get { return Control.MouseButtons.HasFlag(MouseButtons.Left) ? "True" : "False"; }
        }

        public static Primitive IsRightButtonDown {
            get { return Control.MouseButtons.HasFlag(MouseButtons.Right) ? "True" : "False"; }
        }
    }

    public static class Sound {
        public static void PlayChime() {
            Console.WriteLine("Chime");
        }

        public static void PlayBellRing() {
            Console.WriteLine("BellRing");
        }
    }

    // The text window is the console, which this program never shows.
    public static class TextWindow {
        public static void PauseIfVisible() {
        }

        public static void Hide() {
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal {
    public static class SmallBasicApplication {
        public static void BeginProgram() {
        }

        // Runs the graphics window's events on this thread until the window is hidden or closed.
        public static void EndProgram() {
            GraphicsWindow.form.VisibleChanged += delegate { Application.ExitThread(); };
            Application.Run(GraphicsWindow.form);
        }
    }
}
