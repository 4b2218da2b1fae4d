/// <summary>
/// A small paint program: dragging the mouse with the left or right button held stamps filled
/// circles in that button's colour, and keys change the colours, clear the canvas or play sounds.
/// _Main only sets the shared defaults and wires two GraphicsWindow events. From then on, all work
/// happens in the two handlers. They communicate solely through the static fields:
/// quandopressionartecla rewrites left_color and right_color, and desenhar reads them the next time
/// the mouse moves.
/// </summary>
internal sealed class _SmallBasicProgram {
    /// <summary>
    /// Width and height passed to every FillEllipse call. They are set once and never changed, so
    /// every stamp is a 50-by-50 circle.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive largura;
    private static Microsoft.SmallBasic.Library.Primitive altura;
    /// <summary>
    /// Current brush colours for the left and right buttons. _Main sets them, the key handler
    /// replaces them, and desenhar reads them on each mouse move.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive left_color;
    private static Microsoft.SmallBasic.Library.Primitive right_color;
    /// <summary>
    /// Last mouse position read by desenhar, used as the top-left corner of the ellipse's bounding
    /// box.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive cursor_x;
    private static Microsoft.SmallBasic.Library.Primitive cursor_y;
    private static Microsoft.SmallBasic.Library.Primitive tecla;
    internal static void _Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        // The size and colours are assigned before the handlers are attached, so the first event
        // already finds defined values.
        _SmallBasicProgram.largura = (Microsoft.SmallBasic.Library.Primitive)50d;
        _SmallBasicProgram.altura = (Microsoft.SmallBasic.Library.Primitive)50d;
        _SmallBasicProgram.left_color = (Microsoft.SmallBasic.Library.Primitive)"Red";
        _SmallBasicProgram.right_color = (Microsoft.SmallBasic.Library.Primitive)"Blue";
        // Painting is driven only by movement: pressing a button without moving the mouse draws
        // nothing.
        Microsoft.SmallBasic.Library.GraphicsWindow.MouseMove += new Microsoft.SmallBasic.Library.SmallBasicCallback(_SmallBasicProgram.desenhar);
        Microsoft.SmallBasic.Library.GraphicsWindow.KeyDown += new Microsoft.SmallBasic.Library.SmallBasicCallback(_SmallBasicProgram.quandopressionartecla);
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    /// <summary>
    /// Runs on each mouse move and checks each button separately. With the mouse at (100, 40) and
    /// the left button down, it fills a red circle inside the box from x 100 to 150 and y 40 to 90.
    /// </summary>
    internal static void desenhar() {
        _SmallBasicProgram.cursor_x = Microsoft.SmallBasic.Library.GraphicsWindow.MouseX;
        _SmallBasicProgram.cursor_y = Microsoft.SmallBasic.Library.GraphicsWindow.MouseY;
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Mouse.IsLeftButtonDown)) {
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = _SmallBasicProgram.left_color;
            Microsoft.SmallBasic.Library.GraphicsWindow.FillEllipse(_SmallBasicProgram.cursor_x, _SmallBasicProgram.cursor_y, _SmallBasicProgram.largura, _SmallBasicProgram.altura);
        }
        // This is not an else branch. If both buttons are held, two circles are drawn at the same
        // spot and the right colour ends up on top.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(Microsoft.SmallBasic.Library.Mouse.IsRightButtonDown)) {
            Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = _SmallBasicProgram.right_color;
            Microsoft.SmallBasic.Library.GraphicsWindow.FillEllipse(_SmallBasicProgram.cursor_x, _SmallBasicProgram.cursor_y, _SmallBasicProgram.largura, _SmallBasicProgram.altura);
        }
    }
    /// <summary>
    /// Compares the last key against a fixed set of names. Each comparison is independent, so a key
    /// that matches none of them does nothing.
    /// </summary>
    internal static void quandopressionartecla() {
        _SmallBasicProgram.tecla = Microsoft.SmallBasic.Library.GraphicsWindow.LastKey;
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"R")) {
            // Clearing erases the circles drawn so far but keeps the current colours.
            Microsoft.SmallBasic.Library.GraphicsWindow.Clear();
            Microsoft.SmallBasic.Library.Sound.PlayChime();
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"A")) {
            Microsoft.SmallBasic.Library.Sound.PlayBellRing();
        }
        // The S, C, W, E and Q keys change only the left-button colour, and Q restores the default
        // red.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"S")) {
            _SmallBasicProgram.left_color = (Microsoft.SmallBasic.Library.Primitive)"Yellow";
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"C")) {
            _SmallBasicProgram.left_color = (Microsoft.SmallBasic.Library.Primitive)"green";
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"W")) {
            _SmallBasicProgram.left_color = (Microsoft.SmallBasic.Library.Primitive)"Pink";
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"E")) {
            _SmallBasicProgram.left_color = (Microsoft.SmallBasic.Library.Primitive)"purple";
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"Q")) {
            _SmallBasicProgram.left_color = (Microsoft.SmallBasic.Library.Primitive)"Red";
        }
        // The D, Z, X and B keys change only the right-button colour, and B restores the default
        // blue.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"D")) {
            _SmallBasicProgram.right_color = (Microsoft.SmallBasic.Library.Primitive)"DarkGreen";
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"Z")) {
            _SmallBasicProgram.right_color = (Microsoft.SmallBasic.Library.Primitive)"red";
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"X")) {
            _SmallBasicProgram.right_color = (Microsoft.SmallBasic.Library.Primitive)"black";
        }
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"B")) {
            _SmallBasicProgram.right_color = (Microsoft.SmallBasic.Library.Primitive)"Blue";
        }
        // On a match, both windows are hidden, but the event subscriptions made in _Main are left
        // in place.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(_SmallBasicProgram.tecla == (Microsoft.SmallBasic.Library.Primitive)"Alt+F4")) {
            Microsoft.SmallBasic.Library.TextWindow.Hide();
            Microsoft.SmallBasic.Library.GraphicsWindow.Hide();
        }
    }
}
