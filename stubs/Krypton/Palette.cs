// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit): the enums and palette objects
// the companion's forms set. Controls show the text, font, colour and back image values; the rest is stored.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteMode { Global, ManagerAll, Custom, Custom1, ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2010Blue, Office2010Silver, Office2010Black, SparklePurple }

    [Flags]
    public enum PaletteDrawBorders { Top = 1, Bottom = 2, Left = 4, Right = 8, TopBottomLeftRight = 15, All = 15 }

    public enum PaletteRelativeAlign { Near, Center, Far }

    public enum PaletteImageStyle { Centered, Stretch }

    public enum PaletteBackStyle { ButtonStandalone, ControlClient, InputControlStandalone }

    public enum PaletteBorderStyle { ButtonInputControl, ControlGroupBox }

    public enum ButtonStyle { Standalone, AlternateCanvas, NavigatorStack }

    public enum LabelStyle { BoldControl, ItalicControl }

    public enum PaletteColorStyle { Switch25, Switch33, RadialHorizontalCircle }

    public enum PaletteTextTrim { EllipsisWord }

    public enum PaletteGraphicsHint { AntiAlias }

    public enum InheritBool { True }

    /// <summary>
    /// Base of the palette objects: a change of a value the owning control shows calls its refresh.
    /// </summary>
    public abstract class PaletteObject
    {
        internal readonly Action Changed;

        internal PaletteObject(Action changed)
        {
            Changed = changed;
        }

        protected void Set<T>(ref T field, T value)
        {
            field = value;
            if (Changed != null)
            {
                Changed();
            }
        }
    }

    public class PaletteBack : PaletteObject
    {
        private Color color1;
        private Image image;
        private PaletteImageStyle imageStyle;

        internal PaletteBack(Action changed) : base(changed) { }

        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public Color Color2 { get; set; }
        public float ColorAngle { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public Image Image { get { return image; } set { Set(ref image, value); } }
        public PaletteImageStyle ImageStyle { get { return imageStyle; } set { Set(ref imageStyle, value); } }
    }

    public class PaletteBorder : PaletteObject
    {
        private Color color1;
        private int width;

        internal PaletteBorder(Action changed) : base(changed) { }

        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public Color Color2 { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public int Rounding { get; set; }
        public int Width { get { return width; } set { Set(ref width, value); } }
        public PaletteGraphicsHint GraphicsHint { get; set; }
    }

    /// <summary>
    /// Font and colours of a text; input controls set Font and Color1 on their content directly.
    /// </summary>
    public class PaletteText : PaletteObject
    {
        private Font font;
        private Color color1;

        internal PaletteText(Action changed) : base(changed) { }

        public Font Font { get { return font; } set { Set(ref font, value); } }
        public Color Color1 { get { return color1; } set { Set(ref color1, value); } }
        public Color Color2 { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public InheritBool MultiLine { get; set; }
        public PaletteTextTrim Trim { get; set; }
    }

    public class PaletteContent : PaletteText
    {
        internal PaletteContent(Action changed) : base(changed)
        {
            ShortText = new PaletteText(changed);
            LongText = new PaletteText(changed);
        }

        public PaletteText ShortText { get; }
        public PaletteText LongText { get; }
        public Padding Padding { get; set; }
        public int AdjacentGap { get; set; }
    }

    /// <summary>
    /// Back, border and content of one state of a control.
    /// </summary>
    public class PaletteTriple
    {
        internal PaletteTriple(Action changed)
        {
            Back = new PaletteBack(changed);
            Border = new PaletteBorder(changed);
            Content = new PaletteContent(changed);
        }

        public PaletteBack Back { get; }
        public PaletteBorder Border { get; }
        public PaletteContent Content { get; }
    }

    public class PaletteFormState : PaletteTriple
    {
        internal PaletteFormState(Action changed) : base(changed)
        {
            Header = new PaletteTriple(changed);
        }

        public PaletteTriple Header { get; }
    }

    public class PaletteListState : PaletteTriple
    {
        internal PaletteListState(Action changed) : base(changed)
        {
            Item = new PaletteTriple(changed);
        }

        public PaletteTriple Item { get; }
    }

    public class PaletteComboState
    {
        internal PaletteComboState(Action changed)
        {
            ComboBox = new PaletteTriple(changed);
            Item = new PaletteTriple(changed);
        }

        public PaletteTriple ComboBox { get; }
        public PaletteTriple Item { get; }
    }

    /// <summary>
    /// The values a control shows: Text is the control's own Text, heading, description and image
    /// are kept here for controls that draw them.
    /// </summary>
    public class ContentValues : PaletteObject
    {
        private readonly Control owner;
        private string heading;
        private string description;
        private Image image;

        internal ContentValues(Control owner, Action changed) : base(changed)
        {
            this.owner = owner;
        }

        public string Text { get { return owner.Text; } set { owner.Text = value; } }
        public string Heading { get { return heading; } set { Set(ref heading, value); } }
        public string Description { get { return description; } set { Set(ref description, value); } }
        public Image Image { get { return image; } set { Set(ref image, value); } }

        /// <summary>
        /// Nothing to clear: no control of this stand-in holds an extra text.
        /// </summary>
        public void ResetExtraText()
        {
        }
    }

    /// <summary>
    /// Puts palette values on a control. States come most specific first; the first that holds a
    /// value gives it, and when none does the control's own default comes back.
    /// </summary>
    internal static class Apply
    {
        internal static void Text(Control control, params PaletteText[] states)
        {
            control.Font = Array.Find(states, s => s.Font != null)?.Font;
            control.ForeColor = (Array.Find(states, s => !s.Color1.IsEmpty) ?? states[0]).Color1;
        }

        internal static void Back(Control control, params PaletteBack[] states)
        {
            Color color = (Array.Find(states, s => !s.Color1.IsEmpty) ?? states[0]).Color1;
            // A list cannot show what lies behind it: a transparent colour leaves the list's own.
            control.BackColor = (color.A < 255 && control is ListControl) ? Color.Empty : color;
            PaletteBack withImage = Array.Find(states, s => s.Image != null);
            control.BackgroundImage = withImage?.Image;
            control.BackgroundImageLayout = (withImage != null && withImage.ImageStyle == PaletteImageStyle.Stretch) ? ImageLayout.Stretch : ImageLayout.Center;
        }
    }
}
