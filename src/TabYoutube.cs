/*
 * Edits a YouTube object's settings in a WinForms panel: the address, start and end times,
 * autoplay, theme and loop. The constructor gets the kernel from the object wrapper. Init, or
 * Reset for another object, fills the controls from m_obj.m_content and then raises m_blnInitDone.
 * After that, each change handler compares its control with the stored value and, when they
 * differ, records an undo step through the kernel before writing the new value back into the same
 * content.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Resources;

using LMHypKernelWrp10;
using LMWebCreatorKernelRes10;
using LitJson;


using KernFileIO;
using LMUtilRes10;
using KernelManageObject;


namespace DradaLia
{
    public partial class TabYoutube : UserControl
    {

        public class PhotogalleryItem
        {
            private string mID;
            private string mName;

            public PhotogalleryItem(string id, string name)
            {
                mID = id;
                mName = name;
            }

            public string ID
            {
                get { return mID; }
                set { mID = value; }
            }

            public string Name
            {
                get { return mName; }
                set { mName = value; }
            }
        }

        public CLMObject m_objwrp = null;
        public OBJYoutube m_obj = null;
        public CLMKernel m_kernel = null;
        public string lang = "";
        public string slang = "";
        /// <summary>
        /// Stays false while FillTab sets the control values, so the handlers those assignments
        /// raise return at once instead of writing back or pushing undo steps.
        /// </summary>
        private bool m_blnInitDone = false;
        private ResourceManager ResMan;


        public TabYoutube(OBJYoutube objmanage, CLMObject obj)
        {
            m_obj = objmanage;
            m_objwrp = obj;

            m_objwrp.GetKernel(out object ppKernel);
            m_kernel = (CLMKernel)ppKernel;

            string lng = "";
            m_kernel.GetAppliactionLanguage(out lng);
            // The language code must contain a hyphen, because arrlang[1] is read without a check:
            // "fr-FR" gives lang "fr" and slang "FR".
            string[] arrlang = lng.Split('-');
            lang = arrlang[0];
            slang = arrlang[1];

            ResMan = new ResourceManager("DradaLia.strings", this.GetType().Assembly);
            InitializeComponent();

            // The name-and-alt panel is shown only when the kernel reports the jQuery Mobile
            // version.
            if (!m_kernel.isjQueryMobileVersion())
            {
                PanelName.Visible = false;
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Clears the flag before refilling, so switching to another object does not push that
        /// object's values through the handlers or add undo steps.
        /// </summary>
        public void Reset(OBJYoutube objmanage, CLMObject obj)
        {
            m_blnInitDone = false;
            m_obj = objmanage;
            m_objwrp = obj;
            Init();
        }

        /// <summary>
        /// Fills the controls from the content, then lets the change handlers write it back.
        /// </summary>
        public void Init()
        {
            FillTab();
            m_blnInitDone = true;
        }


        private void FillTab()
        {
            this.txtSrc.Text = ((string)m_obj.m_content["src"]);

            this.numStartTime.Value = ContentInt("start");

            this.numEndTime.Value = ContentInt("end");

            cbxAutoplay.Items.Clear();
            cbxAutoplay.Items.Add(ResMan.GetObject("RES_AUTOPLAY_NO"));
            cbxAutoplay.Items.Add(ResMan.GetObject("RES_AUTOPLAY_YES"));
            // Index 0 is "no" and index 1 is "yes"; the stored autoplay value is that index.
            this.cbxAutoplay.SelectedIndex = ContentInt("autoplay");

            cbxTheme.Items.Clear();
            cbxTheme.Items.Add(ResMan.GetObject("RES_THEME_DARK"));
            cbxTheme.Items.Add(ResMan.GetObject("RES_THEME_LIGHT"));
            // Theme is cast straight to int, unlike the keys read through ContentInt; index 0 is
            // dark and index 1 is light.
            this.cbxTheme.SelectedIndex = (int)m_obj.m_content["theme"];

            cbxLoop.Items.Clear();
            cbxLoop.Items.Add(ResMan.GetObject("RES_LOOP_NO"));
            cbxLoop.Items.Add(ResMan.GetObject("RES_LOOP_YES"));
            // Loop is kept as text, and any value whose text is not "false" selects "yes".
            this.cbxLoop.SelectedIndex = m_obj.m_content["loop"].ToString() == "false" ? 0 : 1;
        }

        /// <summary>
        /// Reads an integer from the content through its text, because ApplyPropertyBagToObject
        /// stores start, end and autoplay as strings.
        /// </summary>
        private int ContentInt(string key)
        {
            return Convert.ToInt32(m_obj.m_content[key].ToString());
        }

        private void cbxAutoplay_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_blnInitDone) return;

            if (ContentInt("autoplay") != cbxAutoplay.SelectedIndex)
            {
                object objwrap = m_objwrp;
                // The undo step is pushed before the content changes, so it holds the old value.
                // From here on autoplay is stored as an int, which ContentInt still reads through
                // ToString.
                m_kernel.PushUndoModifyObject(ref objwrap, false);
                m_obj.m_content["autoplay"] = cbxAutoplay.SelectedIndex;
            }

        }


        private void cbxTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_blnInitDone) return;

            if ((int)m_obj.m_content["theme"] != cbxTheme.SelectedIndex)
            {
                object objwrap = m_objwrp;
                m_kernel.PushUndoModifyObject(ref objwrap, false);
                m_obj.m_content["theme"] = cbxTheme.SelectedIndex;
            }
        }

        private void txtSrc_Leave(object sender, EventArgs e)
        {
            // Like the other handlers, this pushes an undo step only when the address was
            // changed.
            if (!m_blnInitDone) return;

            if (this.txtSrc.Text != (string)m_obj.m_content["src"])
            {
                object objwrap = m_objwrp;
                m_kernel.PushUndoModifyObject(ref objwrap, false);
            }

            // Matches each query parameter together with its leading ? or &, with the key in group
            // 2 and the value in group 3.
            Regex reg = new Regex("(\\?|\\&)([^=]+)\\=([^&]+)");
            MatchCollection mc = reg.Matches(txtSrc.Text);

            foreach (Match ma in mc)
            {
                string param = ma.Groups[2].Captures[0].ToString().ToUpper();
                switch (param)
                {
                    case "V":
                        // For the v parameter the text is cut to the part before ? plus that
                        // match, so "watch?v=abc&t=10" becomes "watch?v=abc". The loop keeps going
                        // over the matches taken from the text before this change.
                        txtSrc.Text = this.txtSrc.Text.Split('?')[0] + ma;
                        break;
                    default:
                        break;
                }
            }
            // The address is written back on every leave, even when nothing changed and no undo
            // step was pushed.
            m_obj.m_content["src"] = this.txtSrc.Text;

        }

        private void txtSrc_KeyUp(object sender, KeyEventArgs e)
        {
            if (!m_blnInitDone) return;
            TextBox ctrl = sender as TextBox;

            if (e.KeyCode == Keys.Return)
            {
                // Enter commits through the same path as leaving the box, and that handler does
                // not read the null event args.
                txtSrc_Leave(sender, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape throws away the edit by restoring the stored address, then moves the
                // caret to its end.
                ctrl.Text = ((string)m_obj.m_content["src"]);
                ctrl.SelectionStart = ctrl.Text.Length;
            }
        }

        /// <summary>
        /// Times are committed on Leave, so a single edit pushes at most one undo step.
        /// </summary>
        private void numStartTime_Leave(object sender, EventArgs e)
        {
            if (!m_blnInitDone) return;

            if (ContentInt("start") != (int)numStartTime.Value)
            {
                object objwrap = m_objwrp;
                m_kernel.PushUndoModifyObject(ref objwrap, false);
                // The decimal value is truncated to an int. The designer caps both time boxes at
                // 100000.
                m_obj.m_content["start"] = (int)numStartTime.Value;
            }

        }

        private void numEndTime_Leave(object sender, EventArgs e)
        {
            if (!m_blnInitDone) return;

            if (ContentInt("end") != (int)numEndTime.Value)
            {
                object objwrap = m_objwrp;
                m_kernel.PushUndoModifyObject(ref objwrap, false);
                m_obj.m_content["end"] = (int)numEndTime.Value;
            }
        }

        private void cbxLoop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_blnInitDone) return;

            // The selection is turned into the text "true" or "false" before the comparison, which
            // is the form FillTab reads back.
            if ((string)m_obj.m_content["loop"] != (cbxLoop.SelectedIndex != 0 ? "true" : "false"))
            {
                object objwrap = m_objwrp;
                m_kernel.PushUndoModifyObject(ref objwrap, false);
                m_obj.m_content["loop"] = (cbxLoop.SelectedIndex != 0 ? "true" : "false");
            }
        }
    }
}
