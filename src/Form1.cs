/*
 * A Windows Forms window that shows GDI+ examples of lines, paths, clipping and transforms. The
 * constructor builds menus whose items are the handler methods. Each handler stores a case number
 * in option and invalidates the form. OnPaint then switches on that number, either drawing
 * directly or building a GraphicsPath, and the DrawPath call after the switch strokes that path in
 * every case. The shear factors fx and fy carry over between paints: the shear handler resets them
 * and each shear paint advances them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LineArcCombo
{
    public partial class Form1 : Form
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The case number OnPaint switches on, from 0 to 27. Starting at 0 means the form first
        /// shows the thin line-arc combo.
        /// </summary>
        private int option = 0;
        /// <summary>
        /// Shear factors for case 26. Each shear paint adds 0.9 to fx and 0.6 to fy, so a repaint
        /// caused by a resize continues the sequence instead of repeating it.
        /// </summary>
        private float fx, fy;

        public Form1()
        {
            InitializeComponent();
            // The menu must be assigned before AddMenu runs, because AddMenu adds to
            // this.Menu.MenuItems.
            this.Menu = new MainMenu();
            AddMenu("&Lines", MenuLineArcCombo, MenuLineArcCombo2, MenuWidePolyline, MenuLineArcPath);
            AddMenu("&Paths", MenuFlower, MenuWiden, MenuClover, MenuFlatten);
            AddMenu("&Clipping", MenuKeyholeBMP, MenuKeyholeJPG);
            AddMenu("&Figures", MenuCloseFigureBefore, MenuCloseFigureAfter, MenuStartFigureBefore,
                MenuStartFigureAfter);
            AddMenu("&Add", MenuAddLine, MenuAddBezier, MenuAddCurve, MenuAddRectangle, MenuAddPolygon,
                MenuAddEllipse, MenuAddPie, MenuAddClosedCurve, MenuAddString);
            AddMenu("&Transform", MenuTranslate, MenuScale, MenuRotate, MenuRotateAt, MenuShear);
        }

        // Each item's text is its handler's name without "Menu", split into words.
        private void AddMenu(string text, params EventHandler[] handlers)
        {
            MenuItem menu = this.Menu.MenuItems.Add(text);
            // Substring(4) assumes every handler name starts with "Menu". For example,
            // MenuLineArcCombo2 becomes "LineArcCombo2" and then "Line Arc Combo 2", while
            // MenuKeyholeBMP becomes "Keyhole BMP" because capitals that follow capitals stay
            // together.
            foreach (EventHandler handler in handlers)
                menu.MenuItems.Add(Regex.Replace(handler.Method.Name.Substring(4), "([a-z])([A-Z0-9])", "$1 $2"),
                    handler);
        }

        protected override void OnPaint(PaintEventArgs pea)
        {
            Graphics g = pea.Graphics;
            // pen starts as the thin pen, and cases can switch it to wide. The final DrawPath uses
            // whichever pen is left.
            Pen thin = new Pen(Color.Black), wide = new Pen(Color.Black, 25), pen = thin;
            GraphicsPath path = new GraphicsPath();
            Matrix matrix = new Matrix();
            Rectangle rect = new Rectangle(40, 40, 300, 200), small = new Rectangle(40, 40, 100, 60);
            Point[] points = { new Point(40, 220), new Point(120, 40), new Point(260, 240), new Point(340, 60) };

            switch (option)
            {
                case 0:
                case 1:
                    // Cases 0 and 1 draw straight to the Graphics and leave path empty, so the
                    // final DrawPath adds nothing.
                    pen = option == 0 ? thin : wide;
                    g.DrawLine(pen, 25, 150, 125, 150);
                    // The bounding square runs from x 125 to 225 and y 100 to 200. Starting at 180
                    // degrees and sweeping 180 clockwise traces the upper half, from (125,150) to
                    // (225,150), which meets the ends of both lines.
                    g.DrawArc(pen, 125, 100, 100, 100, 180, 180);
                    g.DrawLine(pen, 225, 150, 325, 150);
                    break;
                // With a 25-wide pen, DrawLines joins the corners between its segments instead of
                // drawing three separately capped lines.
                case 2: g.DrawLines(wide, points); break;
                case 3:
                case 5:
                    // This is the same geometry as cases 0 and 1, but held in one figure so the
                    // wide pen joins the pieces. Case 5 instead replaces the path with the outline
                    // of the wide stroke, which the thin pen then traces.
                    path.AddLine(25, 150, 125, 150);
                    path.AddArc(125, 100, 100, 100, 180, 180);
                    path.AddLine(225, 150, 325, 150);
                    if (option == 3)
                        pen = wide;
                    else
                        path.Widen(wide);
                    break;
                case 4:
                case 6:
                    // Each petal or leaf is added, then the path turns, so they stand around the centre.
                    int turn = option == 4 ? 45 : 90;
                    // path.Transform turns every ellipse already in the path. Each new ellipse
                    // starts on the positive x axis and the earlier ones move round, giving 8
                    // petals at 45 degrees or 4 leaves at 90.
                    matrix.Rotate(turn);
                    for (int angle = 0; angle < 360; angle += turn)
                    {
                        path.AddEllipse(option == 4 ? new Rectangle(0, -15, 110, 30)
                            : new Rectangle(0, -50, 100, 100));
                        path.Transform(matrix);
                    }
                    // (192,139) is the centre of the 384 by 278 client area. The translation also
                    // applies to the final DrawPath, so the outline lines up with the fill.
                    g.TranslateTransform(192, 139);
                    g.FillPath(option == 4 ? Brushes.Red : Brushes.Green, path);
                    break;
                case 7:
                case 8:
                    path.AddEllipse(142, 20, 100, 100);
                    path.AddPolygon(new Point[] { new Point(142, 260), new Point(242, 260), new Point(212, 100),
                        new Point(172, 100) });
                    // The ellipse reaches down to y 120 and the polygon's top is at y 100. Under
                    // Alternate mode that overlap would be cut out, whereas Winding fills the
                    // union.
                    path.FillMode = FillMode.Winding;
                    g.SetClip(path);
                    // Bitmap(Type, string) loads an embedded resource from the type's assembly and
                    // namespace, so both keyhole images must be embedded resources. The clip
                    // restricts the image to the keyhole shape.
                    using (Image image = new Bitmap(typeof(Form1), option == 7 ? "Keyhole.bmp" : "Keyhole.jpg"))
                        g.DrawImage(image, this.ClientRectangle);
                    break;
                case 9:
                case 10:
                    // Consecutive AddLine calls in one figure are connected, and both lines share
                    // (192,40).
                    path.AddLine(100, 220, 192, 40);
                    path.AddLine(192, 40, 284, 220);
                    // CloseFigure adds the segment back to (100,220), so the wide pen joins all
                    // three corners instead of capping two open ends.
                    if (option == 10)
                        path.CloseFigure();
                    pen = wide;
                    break;
                case 11:
                case 12:
                    path.AddLine(40, 60, 160, 220);
                    // Without StartFigure, the path would connect (160,220) to (220,60) with an
                    // extra segment.
                    if (option == 12)
                        path.StartFigure();
                    path.AddLine(220, 60, 340, 220);
                    pen = wide;
                    break;
                case 13: path.AddLine(40, 40, 340, 240); break;
                case 14: path.AddBezier(points[0], points[1], points[2], points[3]); break;
                case 15: path.AddCurve(points); break;
                case 16: path.AddRectangle(rect); break;
                case 17: path.AddPolygon(points); break;
                case 18: path.AddEllipse(rect); break;
                case 19: path.AddPie(rect, 30, 270); break;
                case 20: path.AddClosedCurve(points); break;
                case 21:
                    // Style 0 is regular, and the size of 100 is in world units. The glyph
                    // outlines are stroked by the final DrawPath.
                    path.AddString("Paths", FontFamily.GenericSerif, 0, 100, new Point(20, 60),
                        StringFormat.GenericDefault);
                    break;
                case 22:
                case 23:
                case 24:
                case 25:
                    path.AddRectangle(small);
                    // The untransformed rectangle is drawn first, so it stays visible next to the
                    // transformed copy.
                    g.DrawPath(thin, path);
                    if (option == 22)
                        matrix.Translate(150, 100);
                    else if (option == 23)
                        matrix.Scale(2, 1.5f);
                    else if (option == 24)
                        matrix.Rotate(30);
                    else
                        matrix.RotateAt(30, new PointF(140, 100));
                    path.Transform(matrix);
                    break;
                case 26:
                    // Three copies, each sheared further; fx and fy keep their values to the next paint.
                    path.AddRectangle(small);
                    for (int i = 0; i < 3; i++, fx += 0.3f, fy += 0.2f)
                    {
                        // Shear multiplies onto the existing matrix, so the matrix is reset so
                        // that each copy uses only the current fx and fy.
                        matrix.Reset();
                        matrix.Shear(fx, fy);
                        // The Graphics transform persists after the loop. The final DrawPath
                        // therefore redraws the third copy with the same shear.
                        g.Transform = matrix;
                        g.DrawPath(thin, path);
                    }
                    break;
                case 27:
                    path.AddEllipse(rect);
                    // The identity matrix leaves coordinates alone. Flatten replaces the ellipse's
                    // Bezier curves with line segments, and a larger flatness than 10 would give
                    // fewer points.
                    path.Flatten(matrix, 10);
                    // Each flattened point gets a 6 by 6 red square centred on it, which is why 3
                    // is subtracted from each coordinate.
                    foreach (PointF point in path.PathPoints)
                        g.FillRectangle(Brushes.Red, point.X - 3, point.Y - 3, 6, 6);
                    break;
            }
            // This runs for every option. The path has whatever the case added, in the pen and
            // transform the case left behind.
            g.DrawPath(pen, path);
        }

        protected override void Dispose(bool disposing)
        {
            // disposing is true only when called through Dispose(). That is when the managed
            // components may be released, before the base class cleans up.
            if (disposing && components != null)
                components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Invalidate only queues a repaint, so OnPaint reads the new option later, when the form
        /// is painted.
        /// </summary>
        public void MenuLineArcCombo(object obj, EventArgs ea)
        {
            option = 0;
            this.Invalidate();
        }

        public void MenuLineArcCombo2(object obj, EventArgs ea)
        {
            option = 1;
            this.Invalidate();
        }

        public void MenuWidePolyline(object obj, EventArgs ea)
        {
            option = 2;
            this.Invalidate();
        }

        public void MenuLineArcPath(object obj, EventArgs ea)
        {
            option = 3;
            this.Invalidate();
        }

        public void MenuFlower(object obj, EventArgs ea)
        {
            option = 4;
            this.Invalidate();
        }

        public void MenuWiden(object obj, EventArgs ea)
        {
            option = 5;
            this.Invalidate();
        }

        public void MenuClover(object obj, EventArgs ea)
        {
            option = 6;
            this.Invalidate();
        }
        
        public void MenuKeyholeBMP(object obj, EventArgs ea)
        {
            option = 7;
            this.Invalidate();
        }

        public void MenuKeyholeJPG(object obj, EventArgs ea)
        {
            option = 8;
            this.Invalidate();
        }

        public void MenuCloseFigureBefore(object obj, EventArgs ea)
        {
            option = 9;
            this.Invalidate();
        }

        public void MenuCloseFigureAfter(object obj, EventArgs ea)
        {
            option = 10;
            this.Invalidate();
        }

        public void MenuStartFigureBefore(object obj, EventArgs ea)
        {
            option = 11;
            this.Invalidate();
        }

        public void MenuStartFigureAfter(object obj, EventArgs ea)
        {
            option = 12;
            this.Invalidate();
        }

        public void MenuAddLine(object obj, EventArgs ea)
        {
            option = 13;
            this.Invalidate();
        }

        public void MenuAddBezier(object obj, EventArgs ea)
        {
            option = 14;
            this.Invalidate();
        }

        public void MenuAddCurve(object obj, EventArgs ea)
        {
            option = 15;
            this.Invalidate();
        }

        public void MenuAddRectangle(object obj, EventArgs ea)
        {
            option = 16;
            this.Invalidate();
        }

        public void MenuAddPolygon(object obj, EventArgs ea)
        {
            option = 17;
            this.Invalidate();
        }

        public void MenuAddEllipse(object obj, EventArgs ea)
        {
            option = 18;
            this.Invalidate();
        }

        public void MenuAddPie(object obj, EventArgs ea)
        {
            option = 19;
            this.Invalidate();
        }

        public void MenuAddClosedCurve(object obj, EventArgs ea)
        {
            option = 20;
            this.Invalidate();
        }

        public void MenuAddString(object obj, EventArgs ea)
        {
            option = 21;
            this.Invalidate();
        }

        public void MenuTranslate(object obj, EventArgs ea)
        {
            option = 22;
            this.Invalidate();
        }

        public void MenuScale(object obj, EventArgs ea)
        {
            option = 23;
            this.Invalidate();
        }

        public void MenuRotate(object obj, EventArgs ea)
        {
            option = 24;
            this.Invalidate();
        }

        public void MenuRotateAt(object obj, EventArgs ea)
        {
            option = 25;
            this.Invalidate();
        }

        public void MenuShear(object obj, EventArgs ea)
        {
            option = 26;
            // Resetting the factors makes the first shear paint start from no shear at all.
            fx = 0.0f;
            fy = 0.0f;
            this.Invalidate();
        }

        public void MenuFlatten(object obj, EventArgs ea)
        {
            option = 27;
            this.Invalidate();
        }
        
        /// <summary>
        /// The 384 by 278 client size is what the flower and clover cases centre on at (192,139).
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(384, 278);
            this.Name = "Form1";
            this.Text = "Paths, Regions and Clipping";
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main() 
        {
            // Runs the message loop until the form closes, and the menus and painting all happen
            // inside it.
            Application.Run(new Form1());
        }
    }
}
