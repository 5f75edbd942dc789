/*
 * Supplies the icons for MsmqAction, all cut from the one R.ActionMsmq resource at 16, 32, 48 and
 * 64 pixels, with the resource itself as the combo icon and no vector drawing.
 */
using System.Drawing;
using AutoMate.Plugins.Msmq.Actions;
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.Msmq;

namespace AutoMate.Plugins.Msmq.UI.Actions
{
    [ActionPresentation(Presents = typeof(MsmqAction))]
    public class MsmqPresentation : ActionPresentation
    {

        public override Icon ActionIcon16
        {
            get
            {
                return IconHelper.GetSize16(R.ActionMsmq);
            }
        }

        public override Icon ActionIcon32
        {
            get
            {
                return IconHelper.GetSize32(R.ActionMsmq);
            }
        }

        public override Icon ActionIcon48
        {
            get
            {
                return IconHelper.GetSize48(R.ActionMsmq);
            }
        }

        public override Icon ActionIcon64
        {
            get
            {
                return IconHelper.GetSize64(R.ActionMsmq);
            }
        }

        /// <summary>
        /// The combo icon is the resource returned as is, with no resizing through IconHelper.
        /// </summary>
        public override Icon ActionIconCombo
        {
            get
            {
                return R.ActionMsmq;
            }
        }

        public override string VectorDrawingBrush
        {
            get
            {
                // An empty string, not null, is returned when no vector brush is given.
                return string.Empty;
            }
        }

    }
}
