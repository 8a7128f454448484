/*
 * Adapts a YouTube object for the designer's property view. The constructor hands the CLMObject to
 * the base class and keeps the managed object as an OBJYoutube. Link, ToolTip, RollOver and
 * Event_Action only return the base values, and Browsable(false) keeps them out of the property
 * grid.
 */
using System.ComponentModel;

using LMWebCreatorKernelRes10;
using LMHypKernelWrp10;
using KernelManageObject;
using System.Drawing.Design;
using System.Windows.Forms.Design ;

using WKernel.ControlDesigner;

namespace DradaLia
{
    public class YoutubePropertyClass : ClassBasePropertiesObject
    {
        public YoutubePropertyClass(CLMObject objet, CLMManageObject manobjet)
        {
            object objbase = objet;
            // SetObjectBase takes a ref object, so the CLMObject is passed through an object local.
            SetObjectBase(ref objbase);
            // If the manager object is of another type, this cast throws InvalidCastException.
            m_obj = (OBJYoutube)manobjet;
        }

        private OBJYoutube m_obj;

      
        [Browsable(false)]
        public CLink Link
        {
            get
            {
                return base.Link;
            }
        }


        [Browsable(false)]
        public string ToolTip
        {
            get
            {
                return base.ToolTip;
            }
        }

       

        [Browsable(false)]
        public string RollOver
        {
            get
            {
                return base.RollOver;
            }
        }


        [Browsable(false)]
        public string Event_Action
        {
            get
            {
                return base.Event_Action;
            }
        }
    }
}
