using System;
using System.Windows.Forms;

namespace CControl
{
    class CComboBox
    {


        /// <summary>
        /// コンボボックスのアイテムに合わせて幅を自動調整する
        /// </summary>
        /// <param name="comboBox">対象となるコンボボックス</param> 
        public static void ChangeCommboBoxWidth(object comboBox)
        {
            // Declared outside the try so the finally block can dispose a graphics object created
            // before any exception.
            System.Drawing.Graphics grfx = null;
            System.Drawing.Font ft = null;

            try
            {
                //コンボボックスを取得する
                ComboBox cb = null;
                if (comboBox is System.Windows.Forms.ComboBox)
                {
                    cb = (System.Windows.Forms.ComboBox)comboBox;
                }
                else if (comboBox is System.Windows.Forms.ToolStripComboBox)
                {
                    // A ToolStripComboBox is resized through the ComboBox it hosts, so both kinds
                    // share one code path.
                    cb = ((System.Windows.Forms.ToolStripComboBox)comboBox).ComboBox;
                }
                else
                {
                    return;
                }

                //最長の文字列を探す
                int maxW = cb.Width;
                grfx = cb.CreateGraphics();
                ft = cb.Font;
                //アイテムがMaxDropDownItemsよりも多い時はスクロールバーを追加する
                int addW = (cb.Items.Count > cb.MaxDropDownItems) ?
                    SystemInformation.VerticalScrollBarWidth
                    : 0;
                int w;
                // The maximum starts at the control's current width, so the drop-down is never
                // narrower than the box; e.g. width 100, scrollbar 17 and an item measuring 120
                // give 137.
                foreach (object item in cb.Items)
                {
                    // Null items are skipped because calling ToString on them would throw.
                    if (item != null)
                    {
                        //アイテムの文字列の長さを計る
                        w = (int)grfx.MeasureString(item.ToString().Trim(),
                            ft).Width + addW;
                        //最大値以上の時は、最大値を更新する
                        if (maxW < w)
                        {
                            maxW = w;
                        }
                    }
                }
                //一番長い文字列に合わせて、DropDownWidthを調整する
                cb.DropDownWidth = maxW;

                return;
            }
            catch
            {
                // Any exception is swallowed, and because the width is assigned last, the
                // drop-down width stays as it was.
                return;
            }
            finally
            {
                // Only the graphics object is disposed; the font is the control's own.
                if (grfx != null) grfx.Dispose();
            }
        }
    }
}
