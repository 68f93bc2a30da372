// Stand-in for the control library's missing core (Infragistics.Win appearances), which no
// registry serves. Only what the present editor files call: appearances keep their colours,
// images and alignments and merge them into AppearanceData.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The resolved look of an element, filled in by merging appearances.</summary>
    public struct AppearanceData
    {
        private AppearancePropFlags setProps;
        private Color backColor;
        private Color backColorDisabled;
        private Color borderColor;
        private Color borderColor3DBase;
        private Color foreColor;
        private Color foreColorDisabled;
        private Cursor cursor;
        private object image;
        private Image imageBackground;
        private HAlign textHAlign;
        private VAlign textVAlign;
        private HAlign imageHAlign;
        private VAlign imageVAlign;

        public Color BackColor { get { return backColor; } set { backColor = value; setProps |= AppearancePropFlags.BackColor; } }

        public Color BackColorDisabled { get { return backColorDisabled; } set { backColorDisabled = value; setProps |= AppearancePropFlags.BackColorDisabled; } }

        public Color BorderColor { get { return borderColor; } set { borderColor = value; setProps |= AppearancePropFlags.BorderColor; } }

        public Color BorderColor3DBase { get { return borderColor3DBase; } set { borderColor3DBase = value; setProps |= AppearancePropFlags.BorderColor3DBase; } }

        public Color ForeColor { get { return foreColor; } set { foreColor = value; setProps |= AppearancePropFlags.ForeColor; } }

        public Color ForeColorDisabled { get { return foreColorDisabled; } set { foreColorDisabled = value; setProps |= AppearancePropFlags.ForeColorDisabled; } }

        public Cursor Cursor { get { return cursor; } set { cursor = value; setProps |= AppearancePropFlags.Cursor; } }

        public object Image { get { return image; } set { image = value; setProps |= AppearancePropFlags.Image; } }

        public Image ImageBackground { get { return imageBackground; } set { imageBackground = value; setProps |= AppearancePropFlags.ImageBackground; } }

        public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; setProps |= AppearancePropFlags.TextHAlign; } }

        public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; setProps |= AppearancePropFlags.TextVAlign; } }

        public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; setProps |= AppearancePropFlags.ImageHAlign; } }

        public VAlign ImageVAlign { get { return imageVAlign; } set { imageVAlign = value; setProps |= AppearancePropFlags.ImageVAlign; } }

        public bool HasPropertyBeenSet(AppearancePropFlags props)
        {
            return (setProps & props) == props;
        }

        /// <summary>The image, taken from the image list when it is an index.</summary>
        public Image GetImage(object imageList)
        {
            ImageList list = imageList as ImageList;
            if (image is int && list != null && (int)image < list.Images.Count)
            {
                return list.Images[(int)image];
            }
            return image as Image;
        }

        /// <summary>The font to draw with; the stand-in keeps no font settings, so the base font.</summary>
        public Font CreateFont(Font baseFont)
        {
            return baseFont;
        }
    }

    /// <summary>A set of appearance settings.</summary>
    public abstract class AppearanceBase : SubObjectBase
    {
        private AppearanceData data;

        public Color BackColor { get { return data.BackColor; } set { data.BackColor = value; NotifyPropChange(AppearancePropIds.BackColor); } }

        public Color ForeColor { get { return data.ForeColor; } set { data.ForeColor = value; NotifyPropChange(AppearancePropIds.ForeColor); } }

        /// <summary>
        /// Setting Cursor or ImageBackground raises no property change in this stub, unlike
        /// BackColor, ForeColor and Image, so holders and controls are not told of it; the
        /// library's appearance notifies for these properties too.
        /// </summary>
        public Cursor Cursor { get { return data.Cursor; } set { data.Cursor = value; } }

        public object Image { get { return data.Image; } set { data.Image = value; NotifyPropChange(AppearancePropIds.Image); } }

        public Image ImageBackground { get { return data.ImageBackground; } set { data.ImageBackground = value; } }

        public bool HasPropertyBeenSet(AppearancePropFlags props)
        {
            return data.HasPropertyBeenSet(props);
        }

        public bool ShouldSerializeFontData()
        {
            // No font data is kept here, so this is always false; the library's version reports
            // whether any font setting has been made.
            return false;
        }

        /// <summary>Copies the settings that are requested and set here, and takes them off the request.</summary>
        public void MergeData(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Only these five settings are merged in this stub, so the alignments and the other
            // colours that AppearanceData holds are never copied from an appearance; the library's
            // MergeData covers every appearance property.
            if (Take(ref requestedProps, AppearancePropFlags.BackColor)) appearance.BackColor = data.BackColor;
            if (Take(ref requestedProps, AppearancePropFlags.ForeColor)) appearance.ForeColor = data.ForeColor;
            if (Take(ref requestedProps, AppearancePropFlags.Cursor)) appearance.Cursor = data.Cursor;
            if (Take(ref requestedProps, AppearancePropFlags.Image)) appearance.Image = data.Image;
            if (Take(ref requestedProps, AppearancePropFlags.ImageBackground)) appearance.ImageBackground = data.ImageBackground;
        }

        private bool Take(ref AppearancePropFlags requestedProps, AppearancePropFlags prop)
        {
            if ((requestedProps & prop) == 0 || !data.HasPropertyBeenSet(prop))
            {
                return false;
            }
            requestedProps &= ~prop;
            return true;
        }
    }

    /// <summary>An appearance that can be created on its own.</summary>
    public class Appearance : AppearanceBase
    {
    }

    /// <summary>The named appearances of a control.</summary>
    public class AppearancesCollection : SubObjectsCollectionBase
    {
    }

    /// <summary>Holds an appearance for a property, creating it on first use.</summary>
    public class AppearanceHolder : SubObjectBase
    {
        private AppearanceBase appearance;

        public AppearancesCollection Collection { get; set; }

        public bool HasAppearance
        {
            get { return appearance != null; }
        }

        public AppearanceBase Appearance
        {
            get
            {
                if (appearance == null)
                {
                    Appearance = new Appearance();
                }
                return appearance;
            }
            set
            {
                if (appearance != null)
                {
                    appearance.SubObjectPropChanged -= SubObjectPropChangeHandler;
                }
                appearance = value;
                if (appearance != null)
                {
                    appearance.SubObjectPropChanged += SubObjectPropChangeHandler;
                }
            }
        }

        /// <summary>The appearance whose changes this holder passes on.</summary>
        public AppearanceBase RootAppearance
        {
            get { return appearance; }
        }

        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            NotifyPropChange(propChange.PropId, propChange);
        }

        public override bool ShouldSerialize()
        {
            return appearance != null && appearance.ShouldSerialize();
        }

        public override void Reset()
        {
            Appearance = null;
        }
    }

    /// <summary>Keeps the appearances of a component by id.</summary>
    public class AppearancesManager : SubObjectBase
    {
        private readonly Dictionary<int, AppearanceBase> appearances = new Dictionary<int, AppearanceBase>();

        public AppearancesManager(Enum[] propIds)
        {
        }

        public void Initialize(AppearancesCollection collection, Enum[] propIds)
        {
        }

        public bool HasAppearance(int id)
        {
            return appearances.ContainsKey(id);
        }

        public AppearanceBase GetAppearance(int id)
        {
            AppearanceBase appearance;
            if (!appearances.TryGetValue(id, out appearance))
            {
                appearance = new Appearance();
                appearances[id] = appearance;
            }
            return appearance;
        }

        public void SetAppearance(int id, AppearanceBase appearance)
        {
            appearances[id] = appearance;
        }

        public void ResetAppearance(int id)
        {
            appearances.Remove(id);
        }

        public bool ShouldSerializeAppearance(int id)
        {
            return appearances.ContainsKey(id) && appearances[id].ShouldSerialize();
        }

        public override bool ShouldSerialize()
        {
            return appearances.Count > 0;
        }
    }
}
