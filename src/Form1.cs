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
        private int option = 0;
        private float fx, fy;

        public Form1()
        {
            InitializeComponent();
            this.Menu = new MainMenu();
            AddMenu("&Lines", new EventHandler(MenuLineArcCombo), new EventHandler(MenuLineArcCombo2),
                new EventHandler(MenuWidePolyline), new EventHandler(MenuLineArcPath));
            AddMenu("&Paths", new EventHandler(MenuFlower), new EventHandler(MenuWiden),
                new EventHandler(MenuClover), new EventHandler(MenuFlatten));
            AddMenu("&Clipping", new EventHandler(MenuKeyholeBMP), new EventHandler(MenuKeyholeJPG));
            AddMenu("&Figures", new EventHandler(MenuCloseFigureBefore), new EventHandler(MenuCloseFigureAfter),
                new EventHandler(MenuStartFigureBefore), new EventHandler(MenuStartFigureAfter));
            AddMenu("&Add", new EventHandler(MenuAddLine), new EventHandler(MenuAddBezier),
                new EventHandler(MenuAddCurve), new EventHandler(MenuAddRectangle), new EventHandler(MenuAddPolygon),
                new EventHandler(MenuAddEllipse), new EventHandler(MenuAddPie),
                new EventHandler(MenuAddClosedCurve), new EventHandler(MenuAddString));
            AddMenu("&Transform", new EventHandler(MenuTranslate), new EventHandler(MenuScale),
                new EventHandler(MenuRotate), new EventHandler(MenuRotateAt), new EventHandler(MenuShear));
        }

        /// <summary>
        /// Adds a top-level menu with one item per handler, its text the handler's name without
        /// "Menu", split into words.
        /// </summary>
        private void AddMenu(string text, params EventHandler[] handlers)
        {
            MenuItem menu = this.Menu.MenuItems.Add(text);
            foreach (EventHandler handler in handlers)
                menu.MenuItems.Add(Regex.Replace(handler.Method.Name.Substring(4), "([a-z])([A-Z0-9])", "$1 $2"),
                    handler);
        }

        protected override void OnPaint(PaintEventArgs pea)
        {
            Graphics g = pea.Graphics;
            Pen thin = new Pen(Color.Black);

            switch (option)
            {
                case 0:
                    g.DrawLine(thin, 25, 150, 125, 150);
                    g.DrawArc(thin, 125, 100, 100, 100, 180, 180);
                    g.DrawLine(thin, 225, 150, 325, 150);
                    break;
            }
            thin.Dispose();
        }

        /// <summary>
        /// Releases the designer components container only on an explicit dispose, not from a
        /// finalizer, and only when one was created; the base class then releases the window
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every menu handler follows one pattern: store the example's number in option, then call
        /// Invalidate so the window repaints with that example. Numbers run from 0 to 27 with one
        /// per handler; the painting code reads option, so a renumbered handler changes which
        /// example appears.
        /// </summary>
        public void MenuLineArcCombo(object obj, EventArgs ea)
        {
            option = 0;
            // Invalidate only marks the window for repainting; drawing happens later on a paint
            // pass, so option must be set before this call.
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

        /// <summary>
        /// Besides selecting the shear example, this resets fx and fy to zero, so each pick of this
        /// item starts that example from zero rather than from values left by an earlier run.
        /// </summary>
        public void MenuShear(object obj, EventArgs ea)
        {
            option = 26;
            fx = 0.0f;
            fy = 0.0f;
            this.Invalidate();
        }

        public void MenuFlatten(object obj, EventArgs ea)
        {
            option = 27;
            this.Invalidate();
        }
        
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
            // Runs the message loop on this form until it closes; the form is the whole
            // application.
            Application.Run(new Form1());
        }
    }
}
