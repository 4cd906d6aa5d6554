// Stand-in for System.Windows.Forms.DataVisualization.Charting, the Chart control of the .NET Framework.
// Mono 6.8 ships only a shell of that assembly (BeginInit, ChartAreas.Add, AddXY... throw NotImplementedException),
// so when the program is not built on Windows it references this assembly (Charting.Stub.dll) instead.
// Only the members the program uses. It draws each series as a line (circles where MarkerStyle
// asks), the axes with their labels and titles, the cursor line and the annotations; it maps values to pixels
// linearly from Minimum/Maximum over the plot area; it moves (and, once selected, resizes by its corners) an
// annotation that allows it on a left drag, before the form's own MouseMove handler runs; it raises Paint after
// its own drawing. Label formats such as "{0.0}" are used without their braces.
// Windows の Chart コントロールの代わり（Mono の System.Windows.Forms.DataVisualization は中身がない）
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line = 3, FastLine = 6 }

    public enum MarkerStyle { None = 0, Circle = 2 }

    /// <summary>
    /// チャート本体
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        private const int HANDLE_SIZE = 6;       // 選択中アノテーションの角ハンドル [px]

        private Annotation anoDrag;              // ドラッグ中のアノテーション
        private Annotation anoSelected;          // 選択中のアノテーション
        private int iCorner = -1;                // 掴んだ角 (bit0:X+Width側, bit1:Y+Height側)、-1:移動
        private double dGrabX, dGrabY;           // 掴んだ位置とアノテーションX/Yの差（軸の値）

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
            Annotations = new AnnotationCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public AnnotationCollection Annotations { get; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal ChartArea FindArea(string strName)
        {
            foreach (ChartArea area in ChartAreas)
            {
                if (area.Name == strName)
                {
                    return area;
                }
            }
            return ChartAreas.Count > 0 ? ChartAreas[0] : null;
        }

        /// <summary>
        /// 軸・系列・カーソル・アノテーションを描いてから Paint イベントを発生させる
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            foreach (ChartArea area in ChartAreas)
            {
                area.DrawAxes(g);
            }
            foreach (Series ser in Series)
            {
                ChartArea area = FindArea(ser.ChartArea);
                if (area != null)
                {
                    ser.Draw(g, area);
                }
            }
            foreach (ChartArea area in ChartAreas)
            {
                area.DrawCursor(g);
            }
            foreach (Annotation ano in Annotations)
            {
                if (ano.Visible && ano.GetAxisX() != null)
                {
                    ano.Draw(g);
                    if (ano == anoSelected && ano.AllowResizing)
                    {
                        foreach (PointF pt in ano.GetCorners())
                        {
                            g.FillRectangle(Brushes.White, pt.X - HANDLE_SIZE / 2, pt.Y - HANDLE_SIZE / 2, HANDLE_SIZE, HANDLE_SIZE);
                            g.DrawRectangle(Pens.Black, pt.X - HANDLE_SIZE / 2, pt.Y - HANDLE_SIZE / 2, HANDLE_SIZE, HANDLE_SIZE);
                        }
                    }
                }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 左ボタン：選択中アノテーションの角ならリサイズ、移動可のアノテーションの中なら移動を始める
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            anoDrag = null;
            if (e.Button == MouseButtons.Left)
            {
                if (anoSelected != null && anoSelected.AllowResizing && Annotations.Contains(anoSelected) && anoSelected.Visible)
                {
                    PointF[] aCorner = anoSelected.GetCorners();
                    for (int i = 0; i < aCorner.Length; i++)
                    {
                        if (Math.Abs(aCorner[i].X - e.X) <= HANDLE_SIZE && Math.Abs(aCorner[i].Y - e.Y) <= HANDLE_SIZE)
                        {
                            anoDrag = anoSelected;
                            iCorner = i;
                            break;
                        }
                    }
                }
                for (int i = Annotations.Count - 1; i >= 0 && anoDrag == null; i--)
                {
                    Annotation ano = Annotations[i];
                    if (ano.AllowMoving && ano.Visible && ano.GetAxisX() != null)
                    {
                        RectangleF rc = ano.GetPixelRect();
                        rc.Inflate(2, 2);
                        if (rc.Contains(e.X, e.Y))
                        {
                            anoDrag = ano;
                            iCorner = -1;
                            dGrabX = ano.GetAxisX().PixelPositionToValue(e.X) - ano.X;
                            dGrabY = ano.GetAxisY().PixelPositionToValue(e.Y) - ano.Y;
                        }
                    }
                }
                anoSelected = (anoDrag != null && anoDrag.AllowSelecting) ? anoDrag : null;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// ドラッグ中のアノテーションを動かしてから MouseMove イベントを発生させる
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (anoDrag != null && (e.Button & MouseButtons.Left) != 0)
            {
                double dX = anoDrag.GetAxisX().PixelPositionToValue(e.X);
                double dY = anoDrag.GetAxisY().PixelPositionToValue(e.Y);
                if (iCorner < 0)
                {
                    anoDrag.X = dX - dGrabX;
                    anoDrag.Y = dY - dGrabY;
                }
                else
                {
                    // 掴んだ角だけを動かす（反対の角は固定、幅・高さは負にもなる）
                    if ((iCorner & 1) != 0)
                    {
                        anoDrag.Width = dX - anoDrag.X;
                    }
                    else
                    {
                        anoDrag.Width = anoDrag.X + anoDrag.Width - dX;
                        anoDrag.X = dX;
                    }
                    if ((iCorner & 2) != 0)
                    {
                        anoDrag.Height = dY - anoDrag.Y;
                    }
                    else
                    {
                        anoDrag.Height = anoDrag.Y + anoDrag.Height - dY;
                        anoDrag.Y = dY;
                    }
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            anoDrag = null;
            base.OnMouseUp(e);
        }
    }

    /// <summary>
    /// 名前を持つ要素（ChartArea, Series, Annotation）
    /// </summary>
    public abstract class ChartNamedElement
    {
        internal Chart chOwner;

        public string Name { get; set; } = "";

        internal void Invalidate()
        {
            chOwner?.Invalidate();
        }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chOwner;

        internal ChartNamedElementCollection(Chart ch)
        {
            chOwner = ch;
        }

        public T this[string name]
        {
            get
            {
                int i = IndexOf(name);
                if (i < 0)
                {
                    throw new ArgumentException("No element named '" + name + "'.", nameof(name));
                }
                return this[i];
            }
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void InsertItem(int index, T item)
        {
            item.chOwner = chOwner;
            base.InsertItem(index, item);
            chOwner.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            item.chOwner = chOwner;
            base.SetItem(index, item);
            chOwner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chOwner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chOwner.Invalidate();
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart ch) : base(ch) { }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart ch) : base(ch) { }
    }

    public class AnnotationCollection : ChartNamedElementCollection<Annotation>
    {
        internal AnnotationCollection(Chart ch) : base(ch) { }
    }

    /// <summary>
    /// 描画領域（X軸・Y軸・Xカーソル）
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        private const int TICK = 4;                                   // 目盛の長さ [px]
        private static readonly Color colorGrid = Color.FromArgb(224, 224, 224);

        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
            CursorX = new ChartCursor(this);
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public ChartCursor CursorX { get; }

        /// <summary>
        /// プロット領域（コントロール座標）：その都度チャートの大きさ・ラベル・タイトルから求める
        /// </summary>
        internal RectangleF GetPlotRect()
        {
            if (chOwner == null)
            {
                return new RectangleF(0, 0, 1, 1);
            }
            Size sz = chOwner.ClientSize;
            float fLeft = 4 + AxisY.GetMaxLabelWidth() + TICK + 2;
            if (!string.IsNullOrEmpty(AxisY.Title))
            {
                fLeft += AxisY.TitleFont.GetHeight() + 4;
            }
            float fBottom = 4 + AxisX.LabelStyle.Font.GetHeight() + TICK + 2;
            if (!string.IsNullOrEmpty(AxisX.Title))
            {
                fBottom += AxisX.TitleFont.GetHeight() + 4;
            }
            float fTop = AxisY.LabelStyle.Font.GetHeight() / 2 + 4;
            float fRight = AxisX.GetMaxLabelWidth() / 2 + 4;
            return new RectangleF(fLeft, fTop, Math.Max(1, sz.Width - fLeft - fRight), Math.Max(1, sz.Height - fTop - fBottom));
        }

        /// <summary>
        /// 系列の値の範囲（Minimum/Maximum が未設定の軸で使う）
        /// </summary>
        internal bool GetDataRange(bool bX, out double dMin, out double dMax)
        {
            dMin = double.MaxValue;
            dMax = double.MinValue;
            if (chOwner == null)
            {
                return false;
            }
            foreach (Series ser in chOwner.Series)
            {
                if (chOwner.FindArea(ser.ChartArea) != this)
                {
                    continue;
                }
                foreach (DataPoint pt in ser.Points)
                {
                    double d = bX ? pt.dX : pt.dY;
                    dMin = Math.Min(dMin, d);
                    dMax = Math.Max(dMax, d);
                }
            }
            return dMin <= dMax;
        }

        internal void DrawAxes(Graphics g)
        {
            RectangleF rc = GetPlotRect();
            double dMinX, dMaxX, dMinY, dMaxY;
            AxisX.GetRange(out dMinX, out dMaxX);
            AxisY.GetRange(out dMinY, out dMaxY);

            using (Pen penGrid = new Pen(colorGrid))
            using (StringFormat sfX = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near })
            using (StringFormat sfY = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                foreach (double d in Axis.GetTicks(dMinX, dMaxX))
                {
                    float fX = (float)Axis.ToPixel(d, dMinX, dMaxX, rc.Left, rc.Right);
                    g.DrawLine(penGrid, fX, rc.Top, fX, rc.Bottom);
                    g.DrawLine(Pens.Black, fX, rc.Bottom, fX, rc.Bottom + TICK);
                    g.DrawString(AxisX.FormatLabel(d), AxisX.LabelStyle.Font, Brushes.Black, fX, rc.Bottom + TICK + 1, sfX);
                }
                foreach (double d in Axis.GetTicks(dMinY, dMaxY))
                {
                    float fY = (float)Axis.ToPixel(d, dMinY, dMaxY, rc.Bottom, rc.Top);
                    g.DrawLine(penGrid, rc.Left, fY, rc.Right, fY);
                    g.DrawLine(Pens.Black, rc.Left - TICK, fY, rc.Left, fY);
                    g.DrawString(AxisY.FormatLabel(d), AxisY.LabelStyle.Font, Brushes.Black, rc.Left - TICK - 1, fY, sfY);
                }
                g.DrawLine(Pens.Black, rc.Left, rc.Top, rc.Left, rc.Bottom);
                g.DrawLine(Pens.Black, rc.Left, rc.Bottom, rc.Right, rc.Bottom);

                // 軸タイトル（Y軸は縦書き）
                sfX.LineAlignment = StringAlignment.Far;
                if (!string.IsNullOrEmpty(AxisX.Title))
                {
                    g.DrawString(AxisX.Title, AxisX.TitleFont, Brushes.Black, rc.Left + rc.Width / 2, chOwner.ClientSize.Height - 2, sfX);
                }
                if (!string.IsNullOrEmpty(AxisY.Title))
                {
                    var state = g.Save();
                    g.TranslateTransform(2, rc.Top + rc.Height / 2);
                    g.RotateTransform(-90);
                    sfX.LineAlignment = StringAlignment.Near;
                    g.DrawString(AxisY.Title, AxisY.TitleFont, Brushes.Black, 0, 0, sfX);
                    g.Restore(state);
                }
            }
        }

        internal void DrawCursor(Graphics g)
        {
            double dMin, dMax;
            AxisX.GetRange(out dMin, out dMax);
            double dPos = CursorX.Position;
            if (double.IsNaN(dPos) || dPos < Math.Min(dMin, dMax) || dPos > Math.Max(dMin, dMax))
            {
                return;     // 範囲外（-1 など）は描かない
            }
            RectangleF rc = GetPlotRect();
            float fX = (float)Axis.ToPixel(dPos, dMin, dMax, rc.Left, rc.Right);
            g.DrawLine(Pens.Red, fX, rc.Top, fX, rc.Bottom);
        }
    }

    /// <summary>
    /// 軸：Minimum/Maximum からプロット領域へ線形に写す
    /// </summary>
    public class Axis
    {
        private readonly ChartArea area;
        private readonly bool bIsX;
        private double dMinimum = double.NaN;    // NaN:系列の値から自動
        private double dMaximum = double.NaN;

        internal Axis(ChartArea caOwner, bool bX)
        {
            area = caOwner;
            bIsX = bX;
        }

        public double Minimum
        {
            get { double dMin, dMax; GetRange(out dMin, out dMax); return dMin; }
            set { dMinimum = value; area.Invalidate(); }
        }

        public double Maximum
        {
            get { double dMin, dMax; GetRange(out dMin, out dMax); return dMax; }
            set { dMaximum = value; area.Invalidate(); }
        }

        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public bool IsLabelAutoFit { get; set; } = true;

        public double ValueToPixelPosition(double axisValue)
        {
            double dMin, dMax;
            GetRange(out dMin, out dMax);
            RectangleF rc = area.GetPlotRect();
            return bIsX ? ToPixel(axisValue, dMin, dMax, rc.Left, rc.Right) : ToPixel(axisValue, dMin, dMax, rc.Bottom, rc.Top);
        }

        public double PixelPositionToValue(double position)
        {
            double dMin, dMax;
            GetRange(out dMin, out dMax);
            RectangleF rc = area.GetPlotRect();
            double dP0 = bIsX ? rc.Left : rc.Bottom;
            double dP1 = bIsX ? rc.Right : rc.Top;
            return dMin + (position - dP0) * (dMax - dMin) / (dP1 - dP0);
        }

        internal void GetRange(out double dMin, out double dMax)
        {
            double dDataMin, dDataMax;
            if (!area.GetDataRange(bIsX, out dDataMin, out dDataMax))
            {
                dDataMin = 0;
                dDataMax = 1;
            }
            dMin = double.IsNaN(dMinimum) ? dDataMin : dMinimum;
            dMax = double.IsNaN(dMaximum) ? dDataMax : dMaximum;
            if (dMin == dMax)
            {
                dMax = dMin + 1;
            }
        }

        internal static double ToPixel(double dValue, double dMin, double dMax, double dP0, double dP1)
        {
            double dP = dP0 + (dValue - dMin) * (dP1 - dP0) / (dMax - dMin);
            return Math.Max(-1e6, Math.Min(1e6, dP));
        }

        /// <summary>
        /// 目盛の値（1, 2, 5 × 10^n 刻み）
        /// </summary>
        internal static List<double> GetTicks(double dMin, double dMax)
        {
            List<double> lstTick = new List<double>();
            double dLow = Math.Min(dMin, dMax);
            double dHigh = Math.Max(dMin, dMax);
            double dRaw = (dHigh - dLow) / 5;
            if (!(dRaw > 0) || double.IsInfinity(dRaw))
            {
                return lstTick;
            }
            double dPow = Math.Pow(10, Math.Floor(Math.Log10(dRaw)));
            double dM = dRaw / dPow;
            double dStep = (dM < 1.5 ? 1 : dM < 3 ? 2 : dM < 7 ? 5 : 10) * dPow;
            int iDigits = Math.Max(0, Math.Min(15, 2 - (int)Math.Floor(Math.Log10(dStep))));
            for (double i = Math.Ceiling(dLow / dStep); i * dStep <= dHigh + dStep * 1e-9; i++)
            {
                lstTick.Add(Math.Round(i * dStep, iDigits));
            }
            return lstTick;
        }

        internal string FormatLabel(double dValue)
        {
            string strFormat = (LabelStyle.Format ?? "").Replace("{", "").Replace("}", "");
            return dValue.ToString(strFormat);
        }

        internal float GetMaxLabelWidth()
        {
            double dMin, dMax;
            GetRange(out dMin, out dMax);
            int iWidth = 0;
            foreach (double d in GetTicks(dMin, dMax))
            {
                iWidth = Math.Max(iWidth, TextRenderer.MeasureText(FormatLabel(d), LabelStyle.Font).Width);
            }
            return iWidth;
        }
    }

    public class LabelStyle
    {
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public string Format { get; set; } = "";
    }

    /// <summary>
    /// Xカーソル：Position に縦線を描く（Windows の Charting.Cursor にあたる）
    /// </summary>
    public class ChartCursor
    {
        private readonly ChartArea area;
        private double dPosition = double.NaN;

        internal ChartCursor(ChartArea caOwner)
        {
            area = caOwner;
        }

        public double Position
        {
            get { return dPosition; }
            set { dPosition = value; area.Invalidate(); }
        }
    }

    /// <summary>
    /// 系列：折れ線（MarkerStyle.Circle なら点に丸）
    /// </summary>
    public class Series : ChartNamedElement
    {
        private const int MARKER_SIZE = 5;
        private static readonly Color colorSeries = Color.FromArgb(65, 140, 240);

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public MarkerStyle MarkerStyle { get; set; } = MarkerStyle.None;
        public DataPointCollection Points { get; }

        internal void Draw(Graphics g, ChartArea area)
        {
            if (Points.Count == 0)
            {
                return;
            }
            RectangleF rc = area.GetPlotRect();
            double dMinX, dMaxX, dMinY, dMaxY;
            area.AxisX.GetRange(out dMinX, out dMaxX);
            area.AxisY.GetRange(out dMinY, out dMaxY);
            PointF[] aPt = new PointF[Points.Count];
            for (int i = 0; i < aPt.Length; i++)
            {
                aPt[i] = new PointF((float)Axis.ToPixel(Points[i].dX, dMinX, dMaxX, rc.Left, rc.Right),
                                    (float)Axis.ToPixel(Points[i].dY, dMinY, dMaxY, rc.Bottom, rc.Top));
            }

            var state = g.Save();
            g.SetClip(rc);
            using (Pen pen = new Pen(colorSeries))
            using (Brush brush = new SolidBrush(colorSeries))
            {
                if (aPt.Length > 1)
                {
                    g.DrawLines(pen, aPt);
                }
                if (MarkerStyle == MarkerStyle.Circle)
                {
                    foreach (PointF pt in aPt)
                    {
                        g.FillEllipse(brush, pt.X - MARKER_SIZE / 2f, pt.Y - MARKER_SIZE / 2f, MARKER_SIZE, MARKER_SIZE);
                    }
                }
            }
            g.Restore(state);
        }
    }

    public class DataPoint
    {
        internal readonly double dX;
        internal readonly double dY;

        internal DataPoint(double x, double y)
        {
            dX = x;
            dY = y;
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series serOwner;

        internal DataPointCollection(Series ser)
        {
            serOwner = ser;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            serOwner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            serOwner.Invalidate();
        }
    }

    /// <summary>
    /// アノテーション：AxisX/AxisY の値で X, Y, Width, Height を持つ（IsSizeAlwaysRelative = false の形だけ描く）
    /// </summary>
    public abstract class Annotation : ChartNamedElement
    {
        private double dX, dY, dWidth, dHeight;
        private bool bVisible = true;

        public double X { get { return dX; } set { dX = value; Invalidate(); } }
        public double Y { get { return dY; } set { dY = value; Invalidate(); } }
        public double Width { get { return dWidth; } set { dWidth = value; Invalidate(); } }
        public double Height { get { return dHeight; } set { dHeight = value; Invalidate(); } }
        public bool Visible { get { return bVisible; } set { bVisible = value; Invalidate(); } }

        public Axis AxisX { get; set; }
        public Axis AxisY { get; set; }
        public bool IsSizeAlwaysRelative { get; set; } = true;
        public bool AllowSelecting { get; set; }
        public bool AllowResizing { get; set; }
        public bool AllowMoving { get; set; }
        public Color LineColor { get; set; } = Color.Black;

        internal Axis GetAxisX()
        {
            return AxisX ?? (chOwner != null && chOwner.ChartAreas.Count > 0 ? chOwner.ChartAreas[0].AxisX : null);
        }

        internal Axis GetAxisY()
        {
            return AxisY ?? (chOwner != null && chOwner.ChartAreas.Count > 0 ? chOwner.ChartAreas[0].AxisY : null);
        }

        /// <summary>
        /// 角のピクセル位置：(X,Y), (X+Width,Y), (X,Y+Height), (X+Width,Y+Height)
        /// </summary>
        internal PointF[] GetCorners()
        {
            float fX0 = (float)GetAxisX().ValueToPixelPosition(dX);
            float fX1 = (float)GetAxisX().ValueToPixelPosition(dX + dWidth);
            float fY0 = (float)GetAxisY().ValueToPixelPosition(dY);
            float fY1 = (float)GetAxisY().ValueToPixelPosition(dY + dHeight);
            return new PointF[] { new PointF(fX0, fY0), new PointF(fX1, fY0), new PointF(fX0, fY1), new PointF(fX1, fY1) };
        }

        internal RectangleF GetPixelRect()
        {
            PointF[] aPt = GetCorners();
            return RectangleF.FromLTRB(Math.Min(aPt[0].X, aPt[3].X), Math.Min(aPt[0].Y, aPt[3].Y),
                                       Math.Max(aPt[0].X, aPt[3].X), Math.Max(aPt[0].Y, aPt[3].Y));
        }

        internal abstract void Draw(Graphics g);
    }

    public class RectangleAnnotation : Annotation
    {
        public Color BackColor { get; set; } = Color.Transparent;

        internal override void Draw(Graphics g)
        {
            RectangleF rc = GetPixelRect();
            if (BackColor.A != 0)
            {
                using (Brush brush = new SolidBrush(BackColor))
                {
                    g.FillRectangle(brush, rc);
                }
            }
            using (Pen pen = new Pen(LineColor))
            {
                g.DrawRectangle(pen, rc.X, rc.Y, rc.Width, rc.Height);
            }
        }
    }

    public class LineAnnotation : Annotation
    {
        public Color BackColor { get; set; } = Color.Transparent;

        internal override void Draw(Graphics g)
        {
            PointF[] aPt = GetCorners();
            using (Pen pen = new Pen(LineColor))
            {
                g.DrawLine(pen, aPt[0], aPt[3]);
            }
        }
    }
}
