/*
 * Drives a WinForms picture converter. The picture list, rotation combo, screen-size controls,
 * preview panel and buttons all read from and write to one shared form. The constructor loads the
 * screen-size collection from ScreenSize.dat and wires every handler, so it must run before the
 * form is shown. The Load handler checks the license and fills the screen-size combo. Pictures
 * then flow from the open-file dialog into the list, where each item's Tag carries a PictureInfo
 * holding its bitmap and rotation. The preview and the JPEG export both use CaculateTargetSize to
 * scale and center each picture on a canvas of the chosen screen size. On close, the chosen size
 * name and the collection are written back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using NordaTor.Lic.LicensesMana;
using NordaTor.Utility;
namespace NordaTor.PPConverter
{
    /// <summary>
    /// Event controller for one PPConvertBaseForm, which it holds for its whole life; every handler
    /// reaches controls through that form.
    /// </summary>
    internal  class PPConvertUIC
    {
        /// <summary>
        /// The form whose controls and events this class drives; set once in the constructor.
        /// </summary>
        private PPConvertBaseForm m_PPConvertForm = null;
        private PPConvertBaseForm PPConvertForm
        {
            get { return m_PPConvertForm; }
        }

        /// <summary>
        /// Screen sizes read from ScreenSize.dat in the constructor, listed in the combo on load
        /// and written back to the same file on close.
        /// </summary>
        private ScreenSizeColleciton m_ScreenSizeColleciton;
        private ScreenSizeColleciton ScreenSizeColleciton
        {
            get { return m_ScreenSizeColleciton; }
        }

        /// <summary>
        /// App-setting key under which the name of the last chosen screen size is kept between
        /// runs.
        /// </summary>
        private const string ScreenSizeName = "PreScreenSize";

        /// <summary>
        /// Class name used as a prefix in the error messages that the helper methods wrap and
        /// rethrow.
        /// </summary>
        private string ClassName
        {
            get
            {
                return "NordaTor.PPConverter.PPConvertUIC";
            }
        }

        /// <summary>
        /// Wires the controller to the form. Reading ScreenSize.dat comes before any handler is
        /// attached, so a missing or unreadable file stops construction with an
        /// ApplicationException and leaves the form with no handlers.
        /// </summary>
        internal PPConvertUIC(PPConvertBaseForm ppConvertForm)
        {
            string strErrLog = ClassName + "的构造函数出现错误！";
            try
            {
                m_PPConvertForm = ppConvertForm;

                // Points the app-setting helper at its file before any setting is read or saved by
                // the handlers below.
                AppSetting.SetAppSettingFile(BaseAppInfo.AppInfoFile);

                // The file is opened read-only with shared read, and its content must deserialize
                // to a ScreenSizeColleciton, or the cast throws.
                IFormatter formatter = new BinaryFormatter();
                System.IO.Stream reader = new System.IO.FileStream(
                    Path.Combine(Application.StartupPath, "ScreenSize.dat"),
                    FileMode.Open, FileAccess.Read, FileShare.Read);
                m_ScreenSizeColleciton = (ScreenSizeColleciton)formatter.Deserialize(reader);
                reader.Close();

                // Form-level events: license check and combo fill on load, settings save on close,
                // and the W key for rotation.
                PPConvertForm.Load += new EventHandler(PPConvertForm_Load);
                PPConvertForm.FormClosed += new FormClosedEventHandler(PPConvertForm_FormClosed);
                PPConvertForm.KeyPress += new KeyPressEventHandler(PPConvertForm_KeyPress);

                // Picture-list events: adding, deleting, and showing the info and preview of the
                // selected picture.
                PPConvertForm.btnAddSourceFile.Click += new EventHandler(btnAddSourceFile_Click);
                PPConvertForm.btnDeletePicture.Click += new EventHandler(btnDeletePicture_Click);
                PPConvertForm.lvwPictureList.Click += new EventHandler(lvwPictureList_Click);
                PPConvertForm.lvwPictureList.KeyUp += new KeyEventHandler(lvwPictureList_KeyUp);

                PPConvertForm.btnClose.Click += new EventHandler(btnClose_Click);
                PPConvertForm.pnlPreview.Paint +=new PaintEventHandler(pnlPreview_Paint);

                // Screen-size and rotation controls; each change ends with a preview repaint.
                PPConvertForm.cboScreenSize.SelectedIndexChanged += new EventHandler(cboScreenSize_SelectedIndexChanged);
                PPConvertForm.cboCricumgyrate.SelectedIndexChanged += new EventHandler(cboCricumgyrate_SelectedIndexChanged);
                PPConvertForm.numScreenHeight.ValueChanged += new EventHandler(numScreenSizeHeight_ValueChanged);
                PPConvertForm.numScreenWidth.ValueChanged += new EventHandler(numScreenSizeWidth_ValueChanged);

                PPConvertForm.chkSelectAll.CheckedChanged += new EventHandler(chkSelectAll_CheckedChanged);
                PPConvertForm.btnSelectOutputFolder.Click += new EventHandler(btnSelectOutputFolder_Click);
                PPConvertForm.btnConvert.Click += new EventHandler(btnConvert_Click);

                PPConvertForm.btnAbout.Click += new EventHandler(btnAbout_Click);
                PPConvertForm.btnRegiste.Click += new EventHandler(btnRegiste_Click);
                PPConvertForm.btnHelp.Click +=new EventHandler(btnHelp_Click);
            }
            catch (Exception exp)
            {
                // Any failure above is rethrown with the class name and the original message, so
                // the caller sees where construction failed.
                ApplicationException newExp = new ApplicationException(strErrLog + "错误描述： " + exp.Message);
                throw newExp;
            }
        }

        /// <summary>
        /// Runs once when the form opens. A failed license closes the form at once; otherwise the
        /// screen-size combo is filled and the last used size is selected again.
        /// </summary>
        private void PPConvertForm_Load(object sender, EventArgs e)
        {
            string strErrLog = "窗体的加载出现错误！";
            try
            {
                // ValidateLicense may show the registration dialog and replace the license before
                // it returns. If it throws, the catch below logs and shows the error, and the
                // combo stays empty.
                if (!ValidateLicense())
                {
                    PPConvertForm.Close();
                    return;
                }
                PPConvertForm.cboScreenSize.Items.Clear();
                int idx = -1;
                int selectedIdx = -1;
                string sizeName = AppSetting.GetAppSetingByName(ScreenSizeName);
                // If several entries share the saved name, the last one wins, because selectedIdx
                // is overwritten on each match.
                foreach (ScreenSize s in this.ScreenSizeColleciton.ScreenSizeList)
                {
                    idx = PPConvertForm.cboScreenSize.Items.Add(s);
                    if (sizeName == s.SizeName)
                    {
                        selectedIdx = idx;
                    }
                }

                // With no saved or matching name, the first size is used; an empty collection
                // leaves nothing selected. Setting SelectedIndex fires
                // cboScreenSize_SelectedIndexChanged, which copies that size into the width and
                // height boxes.
                if (selectedIdx == -1)
                {
                    if (PPConvertForm.cboScreenSize.Items.Count > 0)
                    {
                        PPConvertForm.cboScreenSize.SelectedIndex = 0;
                    }
                }
                else
                {
                    PPConvertForm.cboScreenSize.SelectedIndex = selectedIdx;
                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strErrLog + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(PPConvertForm, strErrLog);
            }
        }

        /// <summary>
        /// Saves the chosen size name and rewrites ScreenSize.dat. Any failure is swallowed by the
        /// empty catch, so closing never shows an error.
        /// </summary>
        private void PPConvertForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (PPConvertForm.cboScreenSize.SelectedIndex != -1)
                {
                    ScreenSize s = (ScreenSize)PPConvertForm.cboScreenSize.Items[PPConvertForm.cboScreenSize.SelectedIndex];
                    AppSetting.SaveAppSetting(ScreenSizeName, s.SizeName);
                }

                // FileMode.Create replaces the whole file with the current collection.
                IFormatter formatter = new BinaryFormatter();
                Stream writer = new FileStream(
                    Path.Combine(Application.StartupPath, "ScreenSize.dat"),
                    FileMode.Create, FileAccess.Write, FileShare.None);
                formatter.Serialize(writer, this.ScreenSizeColleciton);
                writer.Close();
            }
            catch
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            PPConvertForm.Close();
        }

        /// <summary>
        /// Lets the user pick picture files and adds them to the list. The trial limit of two
        /// pictures is checked here and again inside AddSelectedFiles.
        /// </summary>
        private void btnAddSourceFile_Click(object sender, EventArgs e)
        {
            string strErrLog = "添加图片时出现错误！";
            try
            {
                // Clearing FileName keeps the last choice from showing up again in the dialog; the
                // starting folder comes from the folder saved after the previous add.
                PPConvertForm.ofdSelectSourceFile.FileName = "";
                string strInitialDirectory = AppSetting.GetAppSetingByName("InitialDirectory");
                if (!string.IsNullOrEmpty(strInitialDirectory))
                {
                    PPConvertForm.ofdSelectSourceFile.InitialDirectory = strInitialDirectory;
                }
                if (PPConvertForm.ofdSelectSourceFile.ShowDialog(PPConvertForm) == DialogResult.Cancel)
                {
                    return;
                }
                int oldItemsCount = PPConvertForm.lvwPictureList.Items.Count;
                int newItemsCount = PPConvertForm.ofdSelectSourceFile.FileNames.Length;
                if (newItemsCount == 0)
                {
                    return;
                }

                //如果是试用版
                if (BaseAppInfo.LicenseInfo.LicenseType == LicenseTypes.ExperienceVersion)
                {
                    // A trial list that already holds two pictures accepts nothing more. When the
                    // new files would push the count over two, the message is shown but the add
                    // goes on, and AddSelectedFiles stops at two. For example, one existing
                    // picture and three chosen files end with two pictures.
                    if (oldItemsCount == 2)
                    {
                        MsgHelper.ShowInformationMsg(PPConvertForm, "软件在试用期间，最多只能添加两个图片。");
                        return;
                    }
                    else
                    {
                        if ((oldItemsCount + newItemsCount) > 2)
                        {
                            MsgHelper.ShowInformationMsg(PPConvertForm, "软件在试用期间，最多只能添加两个图片。");
                        }
                    }
                }

                AddSelectedFiles(PPConvertForm.ofdSelectSourceFile.FileNames);

                // If the box was checked, clearing it fires chkSelectAll_CheckedChanged and
                // unchecks every item. If it was already clear, the items keep their marks.
                PPConvertForm.chkSelectAll.Checked = false;

                PPConvertForm.pnlPreview.Refresh();

                // Remembers the folder of the first chosen file as the starting folder for the
                // next dialog.
                AppSetting.SaveAppSetting("InitialDirectory", Path.GetDirectoryName(PPConvertForm.ofdSelectSourceFile.FileNames[0]));
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strErrLog + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(PPConvertForm, strErrLog);
            }
        }

        /// <summary>
        /// Removes every checked picture and then resets the info list, row shading, selection and
        /// select-all box.
        /// </summary>
        private void btnDeletePicture_Click(object sender, EventArgs e)
        {
            string strErrLog = "删除图片时出现错误！";
            try
            {
                if (PPConvertForm.lvwPictureList.Items.Count > 0)
                {
                    // Checked items are gathered first and removed afterwards. Removing them
                    // inside the index loop would shift the later items and skip some of them.
                    List<ListViewItem> removeList = new List<ListViewItem>();
                    for (int i = 0; i < PPConvertForm.lvwPictureList.Items.Count; i++)
                    {
                        if (PPConvertForm.lvwPictureList.Items[i].Checked)
                        {
                            removeList.Add(PPConvertForm.lvwPictureList.Items[i]);
                        }
                    }
                    if (removeList.Count == 0)
                    {
                        MsgHelper.ShowInformationMsg(PPConvertForm, "请选择要删除的图片。");
                        return;
                    }
                    for (int i = 0; i < removeList.Count; i++)
                    {
                        PPConvertForm.lvwPictureList.Items.Remove(removeList[i]);
                    }
                    // The info list always belongs to a single selected picture, so it is cleared
                    // whatever was removed.
                    PPConvertForm.lvwPictureInfo.Items.Clear();
                    if (PPConvertForm.lvwPictureList.Items.Count > 0)
                    {
                        // Shading depends on the row index, so rows are shaded again after
                        // removal. The first remaining row is then selected, but this does not
                        // raise the Click handler, so the info list stays empty until the next
                        // click.
                        SetRowColor(PPConvertForm.lvwPictureList);
                        PPConvertForm.lvwPictureList.Items[0].Selected = true;
                    }
                    PPConvertForm.chkSelectAll.Checked = false;
                }
                PPConvertForm.pnlPreview.Refresh();
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strErrLog + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(PPConvertForm, strErrLog);
            }
        }

        /// <summary>
        /// Shows the metadata and preview of the selected picture. It runs only when exactly one
        /// row is selected; with none or several, it just clears the info list.
        /// </summary>
        private void lvwPictureList_Click(object sender, EventArgs e)
        {
            string strErrLog = "显示图片信息、预览图片时出现错误！";
            try
            {
                // The wait cursor is put back in finally, so early returns and errors restore it
                // too.
                PPConvertForm.Cursor = Cursors.WaitCursor;
                if (PPConvertForm.lvwPictureList.SelectedItems.Count == 0 ||
                    PPConvertForm.lvwPictureList.SelectedItems.Count > 1)
                {
                    PPConvertForm.lvwPictureInfo.Items.Clear();
                    return;
                }
                // SubItems[1] holds the folder and SubItems[0] the file name, the layout that
                // AddSelectedFiles writes.
                string fileName = Path.Combine(
                    PPConvertForm.lvwPictureList.SelectedItems[0].SubItems[1].Text, 
                    PPConvertForm.lvwPictureList.SelectedItems[0].SubItems[0].Text);
                // The PictureInfo is built on first use if the Tag is still empty. Every later use
                // works on that same object.
                if (PPConvertForm.lvwPictureList.SelectedItems[0].Tag == null)
                {
                    PPConvertForm.lvwPictureList.SelectedItems[0].Tag = new PictureInfo(fileName);
                }
                PictureInfo pi = (PictureInfo)PPConvertForm.lvwPictureList.SelectedItems[0].Tag;
                // Turns the stored degrees back into a combo index, so 270 becomes index 3. This
                // fires cboCricumgyrate_SelectedIndexChanged, which writes the same degrees back
                // to the selected items.
                PPConvertForm.cboCricumgyrate.SelectedIndex = pi.CiruDegree / 90;
                SetPictureMetaData(pi.Bitmap.PropertyItems, pi);
                PPConvertForm.pnlPreview.Refresh();
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strErrLog + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(PPConvertForm, strErrLog);
            }
            finally
            {
                PPConvertForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// When the arrow keys move the selection, the mouse Click event does not fire, so this
        /// calls the Click handler to update the info and preview. The sender argument is not used
        /// by that handler.
        /// </summary>
        private void lvwPictureList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 38)
            {//上箭头
                lvwPictureList_Click(PPConvertForm.pnlPreview, new EventArgs());
            }
            else if (e.KeyValue == 40)
            {//下箭头
                lvwPictureList_Click(PPConvertForm.pnlPreview, new EventArgs());
            }
        }

        /// <summary>
        /// Pressing W, in either case, moves the rotation combo forward one step, 0 to 1 to 2 to 3
        /// and back to 0. Each change fires the rotation handler, which turns the selected pictures
        /// by a further 90 degrees. Nothing happens when no rotation is selected.
        /// </summary>
        private void PPConvertForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString().ToUpper() == "W")
            {
                if (PPConvertForm.cboCricumgyrate.SelectedIndex == 0)
                {
                    PPConvertForm.cboCricumgyrate.SelectedIndex = 1; return;
                }
                if (PPConvertForm.cboCricumgyrate.SelectedIndex == 1)
                {
                    PPConvertForm.cboCricumgyrate.SelectedIndex = 2; return;
                }
                if (PPConvertForm.cboCricumgyrate.SelectedIndex == 2)
                {
                    PPConvertForm.cboCricumgyrate.SelectedIndex = 3; return;
                }
                if (PPConvertForm.cboCricumgyrate.SelectedIndex == 3)
                {
                    PPConvertForm.cboCricumgyrate.SelectedIndex = 0; return;
                }
            }
        }

        /// <summary>
        /// Draws the preview: a pink rectangle with the shape of the chosen screen, scaled to fit
        /// the panel, with the selected picture scaled, centered and rotated inside it.
        /// </summary>
        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                if (PPConvertForm.lvwPictureList.SelectedItems.Count == 0 ||
                    PPConvertForm.lvwPictureList.SelectedItems.Count > 1)
                {
                    return;
                }
                // All placement is computed from ClipRectangle, so a partial repaint would place
                // the picture wrongly. A clip that is empty or smaller than the panel triggers a
                // full Refresh and is not drawn.
                if (e.ClipRectangle.Height == 0 || e.ClipRectangle.Width == 0 ||
                    e.ClipRectangle.Height != PPConvertForm.pnlPreview.ClientRectangle.Height || e.ClipRectangle.Width != PPConvertForm.pnlPreview.ClientRectangle.Width)
                {
                    PPConvertForm.pnlPreview.Refresh();
                    return;
                }
                if (PPConvertForm.lvwPictureList.SelectedItems[0].Tag == null)
                {
                    string fileName = Path.Combine(PPConvertForm.lvwPictureList.SelectedItems[0].SubItems[1].Text, PPConvertForm.lvwPictureList.SelectedItems[0].SubItems[0].Text);
                    PPConvertForm.lvwPictureList.SelectedItems[0].Tag = new PictureInfo(fileName);
                }
                PictureInfo pi = (PictureInfo)PPConvertForm.lvwPictureList.SelectedItems[0].Tag;
                // Fits the screen size into the panel. For example, a 800x480 screen in a 400x300
                // panel scales by 2 to 400x240, which is centered at (0, 30).
                Size screenSize = CaculateTargetSize((int)PPConvertForm.numScreenWidth.Value, (int)PPConvertForm.numScreenHeight.Value,
                    e.ClipRectangle.Width, e.ClipRectangle.Height);
                Size pictureSize;
                Rectangle destRect = new Rectangle((e.ClipRectangle.Width - screenSize.Width) / 2, (e.ClipRectangle.Height - screenSize.Height) / 2,
                    screenSize.Width, screenSize.Height);
                //显示背景色
                if (destRect.Width <= e.ClipRectangle.Width || destRect.Height <= e.ClipRectangle.Height)
                {
                    e.Graphics.FillRectangle(Brushes.LightPink, destRect);
                }
                Rectangle resultRect;
                Point[] ps;
                // Each case fits the picture into destRect and centers it there. For 90 and 270
                // the bitmap's width and height are swapped before fitting, because the turned
                // picture lies on its side. Degrees other than these four leave only the pink
                // area.
                switch (pi.CiruDegree)
                {
                    case 0:
                        // Continuing the example, a 4000x3000 picture in the 400x240 area has
                        // ratios 10 and 12.5, so it is scaled by 12.5 to 320x240 and drawn at (40,
                        // 30).
                        pictureSize = CaculateTargetSize(pi.Bitmap.Width, pi.Bitmap.Height, destRect.Width, destRect.Height);
                        resultRect = new Rectangle((destRect.Width - pictureSize.Width) / 2 + destRect.Left, (destRect.Height - pictureSize.Height) / 2 + destRect.Top,
                            pictureSize.Width, pictureSize.Height);
                        e.Graphics.DrawImage(pi.Bitmap, resultRect);
                        break;
                    case 90:
                        pictureSize = CaculateTargetSize(pi.Bitmap.Height, pi.Bitmap.Width, destRect.Width, destRect.Height);
                        resultRect = new Rectangle((destRect.Width - pictureSize.Width) / 2 + destRect.Left, (destRect.Height - pictureSize.Height) / 2 + destRect.Top,
                            pictureSize.Width, pictureSize.Height);
                        // The three points are where the source's upper-left, upper-right and
                        // lower-left corners land. The top edge then runs down the right side,
                        // which turns the picture a quarter turn clockwise.
                        ps = new Point[] 
                        { 
                            new Point(resultRect.Right, resultRect.Top), 
                            new Point(resultRect.Right, resultRect.Bottom), 
                            new Point(resultRect.Left - 1, resultRect.Top)
                        };
                        e.Graphics.DrawImage(pi.Bitmap, ps);
                        break;
                    case 180:
                        pictureSize = CaculateTargetSize(pi.Bitmap.Width, pi.Bitmap.Height, destRect.Width, destRect.Height);
                        resultRect = new Rectangle((destRect.Width - pictureSize.Width) / 2 + destRect.Left, (destRect.Height - pictureSize.Height) / 2 + destRect.Top,
                            pictureSize.Width, pictureSize.Height);
                        // The upper-left corner lands at the bottom right and the upper-right at
                        // the bottom left, which turns the picture upside down.
                        ps = new Point[] 
                        { 
                            new Point(resultRect.Right, resultRect.Bottom), 
                            new Point(resultRect.Left - 1, resultRect.Bottom), 
                            new Point(resultRect.Right, resultRect.Top) 
                        };
                        e.Graphics.DrawImage(pi.Bitmap, ps);
                        break;
                    case 270:
                        pictureSize = CaculateTargetSize(pi.Bitmap.Height, pi.Bitmap.Width, destRect.Width, destRect.Height);
                        resultRect = new Rectangle((destRect.Width - pictureSize.Width) / 2 + destRect.Left, (destRect.Height - pictureSize.Height) / 2 + destRect.Top,
                            pictureSize.Width, pictureSize.Height);
                        // The upper-left corner lands at the bottom left and the top edge runs up
                        // the left side, which turns the picture a quarter turn counterclockwise.
                        ps = new Point[] 
                        { 
                            new Point(resultRect.Left, resultRect.Bottom), 
                            new Point(resultRect.Left, resultRect.Top - 1), 
                            new Point(resultRect.Right, resultRect.Bottom)
                        };
                        e.Graphics.DrawImage(pi.Bitmap, ps);
                        break;
                }
            }
            catch
            {
                // Any drawing error just paints the whole clip pink; no message is shown and
                // nothing is logged.
                e.Graphics.FillRectangle(Brushes.LightPink, e.ClipRectangle);
            }
        }

        /// <summary>
        /// Copies the chosen size into the width and height boxes. The boxes are locked when the
        /// size is marked fixed and free to edit otherwise.
        /// </summary>
        private void cboScreenSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strErrLog = "处理 屏幕尺寸改变事件 时出现错误！";
            try
            {
                if (PPConvertForm.cboScreenSize.SelectedIndex == -1)
                {
                    return;
                }
                ScreenSize ss = (ScreenSize)PPConvertForm.cboScreenSize.Items[PPConvertForm.cboScreenSize.SelectedIndex];
                // Setting each Value fires the matching ValueChanged handler. The value then
                // equals the item's own value, so nothing is written back, and the preview
                // repaints. A value outside the box's allowed range throws, and the catch below
                // reports it.
                PPConvertForm.numScreenWidth.Value = ss.Width;
                PPConvertForm.numScreenHeight.Value = ss.Height;
                PPConvertForm.numScreenWidth.Enabled = !ss.IsFixed;
                PPConvertForm.numScreenHeight.Enabled = !ss.IsFixed;
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strErrLog + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(PPConvertForm, strErrLog);
            }
        }

        /// <summary>
        /// Applies the chosen rotation to every selected row, which may be several, while the
        /// preview draws only when exactly one is selected.
        /// </summary>
        private void cboCricumgyrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strErrLog = "处理 旋转设置事件 时出现错误！";
            try
            {
                if (PPConvertForm.lvwPictureList.SelectedItems.Count == 0)
                {
                    return;
                }
                if (PPConvertForm.cboCricumgyrate.SelectedIndex == -1)
                {
                    return;
                }
                string fileName = "";
                PictureInfo pi = null;
                for (int i = 0; i < PPConvertForm.lvwPictureList.SelectedItems.Count; i++)
                {
                    if (PPConvertForm.lvwPictureList.SelectedItems[i].Tag == null)
                    {
                        fileName = Path.Combine(PPConvertForm.lvwPictureList.SelectedItems[i].SubItems[1].Text, PPConvertForm.lvwPictureList.SelectedItems[i].SubItems[0].Text);
                        PPConvertForm.lvwPictureList.SelectedItems[i].Tag = new PictureInfo(fileName);
                    }
                    pi = (PictureInfo)PPConvertForm.lvwPictureList.SelectedItems[i].Tag;
                    // Index times 90 gives the degrees, so index 2 gives 180. The preview and the
                    // export both branch on this value.
                    pi.CiruDegree = PPConvertForm.cboCricumgyrate.SelectedIndex * 90;
                }
                PPConvertForm.pnlPreview.Refresh();
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strErrLog + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(PPConvertForm, strErrLog);
            }
        }

        /// <summary>
        /// Writes a changed width into the ScreenSize held by the combo item, so an edited custom
        /// size is kept on that entry, and repaints the preview.
        /// </summary>
        private void numScreenSizeWidth_ValueChanged(object sender, EventArgs e)
        {
            if (PPConvertForm.cboScreenSize.SelectedIndex != -1)
            {
                ScreenSize ss = (ScreenSize)PPConvertForm.cboScreenSize.Items[PPConvertForm.cboScreenSize.SelectedIndex];
                if (PPConvertForm.numScreenWidth.Value != ss.Width)
                {
                    ss.Width = (int)PPConvertForm.numScreenWidth.Value;
                }
            }
            PPConvertForm.pnlPreview.Refresh();
        }

        /// <summary>
        /// Same as the width handler, for the height.
        /// </summary>
        private void numScreenSizeHeight_ValueChanged(object sender, EventArgs e)
        {
            if (PPConvertForm.cboScreenSize.SelectedIndex != -1)
            {
                ScreenSize ss = (ScreenSize)PPConvertForm.cboScreenSize.Items[PPConvertForm.cboScreenSize.SelectedIndex];
                if (PPConvertForm.numScreenHeight.Value != ss.Height)
                {
                    ss.Height = (int)PPConvertForm.numScreenHeight.Value;
                }
            }
            PPConvertForm.pnlPreview.Refresh();
        }

        /// <summary>
        /// Sets every row's check box to match the select-all box. The add and delete handlers
        /// clear the box afterwards, and that change runs this handler too.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < PPConvertForm.lvwPictureList.Items.Count; i++)
            {
                PPConvertForm.lvwPictureList.Items[i].Checked = PPConvertForm.chkSelectAll.Checked;
            }
        }

        /// <summary>
        /// Puts the chosen folder into the output text box; cancel leaves the box as it was.
        /// </summary>
        private void btnSelectOutputFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "选择输出路径";
            if (fbd.ShowDialog(PPConvertForm) == DialogResult.Cancel)
            {
                return;
            }
            PPConvertForm.txtOutputFolder.Text = fbd.SelectedPath;
        }

        /// <summary>
        /// Renders each checked picture onto a white canvas of the current screen size, rotated and
        /// centered, and saves it as JPEG into the output folder. The progress bar advances by one
        /// per picture.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (PPConvertForm.lvwPictureList.Items.Count == 0)
            {
                MsgHelper.ShowInformationMsg(PPConvertForm, "请添加要转换的图片。");
                return;
            }
            if (PPConvertForm.txtOutputFolder.Text.Length == 0)
            {
                MsgHelper.ShowInformationMsg(PPConvertForm, "请指定输出路径。");
                return;
            }
            string strErrLog = "处理 转换事件 时出现错误！";
            try
            {
                // A missing output folder is created only after the user agrees; answering No
                // stops the conversion.
                if (!Directory.Exists(PPConvertForm.txtOutputFolder.Text))
                {
                    DialogResult r1 = MsgHelper.ShowQuestionMsg(PPConvertForm,
                        string.Format("文件夹{0}不存在，创建吗？", PPConvertForm.txtOutputFolder.Text),
                        MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                    if (r1 == DialogResult.No)
                    {
                        return;
                    }
                    Directory.CreateDirectory(PPConvertForm.txtOutputFolder.Text);
                }

                List<PictureInfo> selectList = new List<PictureInfo>();
                for (int i = 0; i < PPConvertForm.lvwPictureList.Items.Count; i++)
                {
                    if (PPConvertForm.lvwPictureList.Items[i].Checked)
                    {
                        // Checked rows are read through their Tag, which AddSelectedFiles fills
                        // when the row is added.
                        selectList.Add((PictureInfo)PPConvertForm.lvwPictureList.Items[i].Tag);
                    }
                }
                if (selectList.Count == 0)
                {
                    MsgHelper.ShowInformationMsg(PPConvertForm, "请指定要转换的图片。");
                    return;
                }

                // The canvas size is read once, before the loop, so every picture in this run uses
                // the same screen size.
                int sw = (int)PPConvertForm.numScreenWidth.Value;
                int sh = (int)PPConvertForm.numScreenHeight.Value;
                Size picSize;
                Rectangle destRect;
                Bitmap bitmap = null;
                Graphics dstGraphics = null;
                Point[] pt;
                PPConvertForm.prgConvert.Maximum = selectList.Count;
                for (int idx = 0; idx < selectList.Count; idx++)
                {
                    switch (selectList[idx].CiruDegree)
                    {
                        case 0:
                            // For example, a 800x480 screen and a 4000x3000 picture give a scale
                            // of 6.25, a 640x480 picture and destRect at (80, 0). The picture sits
                            // between white bands at the left and right.
                            picSize = CaculateTargetSize(selectList[idx].Bitmap.Width, selectList[idx].Bitmap.Height, sw, sh);
                            destRect = new Rectangle((sw - picSize.Width) / 2, (sh - picSize.Height) / 2, picSize.Width, picSize.Height);
                            bitmap = new Bitmap(sw, sh);
                            dstGraphics = Graphics.FromImage(bitmap);
                            dstGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, sw, sh));
                            dstGraphics.DrawImage(selectList[idx].Bitmap, destRect);
                            bitmap.Save(GetTargetFileName(PPConvertForm.txtOutputFolder.Text, selectList[idx].FileName), ImageFormat.Jpeg);
                            break;
                        case 90:
                            // Width and height are swapped before fitting, as in the preview. The
                            // corner points match the preview's clockwise quarter turn, without
                            // its one-pixel offset on the third point.
                            picSize = CaculateTargetSize(selectList[idx].Bitmap.Height, selectList[idx].Bitmap.Width, sw, sh);
                            destRect = new Rectangle((sw - picSize.Width) / 2, (sh - picSize.Height) / 2, picSize.Width, picSize.Height);
                            pt = new Point[] 
                            { 
                                new Point(destRect.Right, destRect.Top), 
                                new Point(destRect.Right, destRect.Bottom), 
                                new Point(destRect.Left, destRect.Top)
                            };
                            bitmap = new Bitmap(sw, sh);
                            dstGraphics = Graphics.FromImage(bitmap);
                            dstGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, sw, sh));
                            dstGraphics.DrawImage(selectList[idx].Bitmap, pt);
                            bitmap.Save(GetTargetFileName(PPConvertForm.txtOutputFolder.Text, selectList[idx].FileName), ImageFormat.Jpeg);
                            break;
                        case 180:
                            // Here the size is not swapped, and the corner points place the
                            // picture upside down.
                            picSize = CaculateTargetSize(selectList[idx].Bitmap.Width, selectList[idx].Bitmap.Height, sw, sh);
                            destRect = new Rectangle((sw - picSize.Width) / 2, (sh - picSize.Height) / 2, picSize.Width, picSize.Height);
                            pt = new Point[] 
                            { 
                                new Point(destRect.Right, destRect.Bottom), 
                                new Point(destRect.Left, destRect.Bottom), 
                                new Point(destRect.Right, destRect.Top) 
                            };
                            bitmap = new Bitmap(sw, sh);
                            dstGraphics = Graphics.FromImage(bitmap);
                            dstGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, sw, sh));
                            dstGraphics.DrawImage(selectList[idx].Bitmap, pt);
                            bitmap.Save(GetTargetFileName(PPConvertForm.txtOutputFolder.Text, selectList[idx].FileName), ImageFormat.Jpeg);
                            break;
                        case 270:
                            // Swapped size and counterclockwise points, matching the preview's 270
                            // case.
                            picSize = CaculateTargetSize(selectList[idx].Bitmap.Height, selectList[idx].Bitmap.Width, sw, sh);
                            destRect = new Rectangle((sw - picSize.Width) / 2, (sh - picSize.Height) / 2, picSize.Width, picSize.Height);
                            pt = new Point[] 
                            { 
                                new Point(destRect.Left, destRect.Bottom), 
                                new Point(destRect.Left, destRect.Top), 
                                new Point(destRect.Right, destRect.Bottom)
                            };
                            bitmap = new Bitmap(sw, sh);
                            dstGraphics = Graphics.FromImage(bitmap);
                            dstGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, sw, sh));
                            dstGraphics.DrawImage(selectList[idx].Bitmap, pt);
                            bitmap.Save(GetTargetFileName(PPConvertForm.txtOutputFolder.Text, selectList[idx].FileName), ImageFormat.Jpeg);
                            break;
                    }
                    // This runs for every picture, so a rotation outside the four cases writes no
                    // file but still moves the bar.
                    PPConvertForm.prgConvert.Value = idx + 1;
                }
                DialogResult r = MsgHelper.ShowQuestionMsg(PPConvertForm, "转换完成！  是否打开输出路径？", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                // The bar is reset only after the user answers the completion question.
                PPConvertForm.prgConvert.Value = 0;
                if (r == DialogResult.Yes)
                {
                    // Opens the output folder in Windows Explorer.
                    System.Diagnostics.Process.Start("explorer.exe", PPConvertForm.txtOutputFolder.Text);
                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strErrLog + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(PPConvertForm, strErrLog);
            }
        }

        /// <summary>
        /// Shows the about box modally, centered on the main form.
        /// </summary>
        private void btnAbout_Click(object sender, EventArgs e)
        {
            AboutForm frmAbout = new AboutForm();
            frmAbout.StartPosition = FormStartPosition.CenterParent;
            frmAbout.ShowDialog(PPConvertForm);
        }

        /// <summary>
        /// Shows the registration dialog. This button is visible only while a trial license is
        /// active.
        /// </summary>
        private void btnRegiste_Click(object sender, EventArgs e)
        {
            CommandHelpRegister();
        }

        /// <summary>
        /// Shows the help form modally over the main form.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            HelpForm help = new HelpForm();
            help.ShowDialog(PPConvertForm);
        }

        #region 私有方法

        /// <summary>
        /// 对许可进行验证
        /// </summary>
        private bool ValidateLicense()
        {
            string strErrLog = "ValidateLicense() 在 许可验证 时出现错误！";
            try
            {
                // Checks the license file in the startup folder against the product's public key
                // and stores the result in BaseAppInfo for the whole program.
                LicenseManager licMana = new LicenseManager();
                BaseAppInfo.LicenseInfo = licMana.ValidateLicenseFile(
                    Path.Combine(Application.StartupPath, BaseAppInfo.LicenseFileName), KeyMapping.PPCPublicKey);
                // This may open the registration dialog and replace BaseAppInfo.LicenseInfo. Its
                // return value is not used; the decision below reads the license again after
                // registration may have changed it.
                VerifyLicenseInfo();
                SetUIAccordingToLicenseType(BaseAppInfo.LicenseInfo);
                // A missing or invalid license, even after registration, makes the Load handler
                // close the form.
                if (BaseAppInfo.LicenseInfo == null || !BaseAppInfo.LicenseInfo.LicenseIsRight)
                {
                    return false;
                }
                return true;
            }
            catch (HXBaseException HXExp)
            {
                // An HXBaseException is rethrown with this method's context added to its details.
                // Any other exception is turned into an HXBaseException carrying the original
                // message.
                HXExp.AddtionalInfo.Add((object)strErrLog);
                throw HXExp;
            }
            catch (Exception exp)
            {
                HXBaseException HXExp = new HXBaseException("错误描述： " + exp.Message);
                throw HXExp;
            }
        }

        /// <summary>
        /// 根据许可类型隐藏、禁用特定的界面元素，并设置窗体的标题
        /// </summary>
        /// <param name="li">许可信息</param>
        public void SetUIAccordingToLicenseType(LicenseInfo li)
        {
            string strErrLog = "SetUIAccordingToLicenseType() 在 根据许可文件类型，设置界面显示 时出现错误！";
            try
            {
                // With no valid license, the title gets the unregistered suffix and the register
                // button keeps its current visibility.
                if (li == null || !li.LicenseIsRight)
                {
                    PPConvertForm.Text = BaseAppInfo.ApplicationTitle + " - 未注册";
                }
                else
                {
                    // Each license type gets its own title suffix. A type not listed here leaves
                    // the title unchanged.
                    switch (li.LicenseType)
                    {
                        case LicenseTypes.PresentationVersion:
                            PPConvertForm.Text = BaseAppInfo.ApplicationTitle + " - 演示版";
                            break;
                        case LicenseTypes.ExperienceVersion:
                            PPConvertForm.Text = BaseAppInfo.ApplicationTitle + " - 试用版";
                            break;
                        case LicenseTypes.UnOfficialVersion:
                            PPConvertForm.Text = BaseAppInfo.ApplicationTitle + " - 测试版";
                            break;
                        case LicenseTypes.NormalVersion:
                            PPConvertForm.Text = BaseAppInfo.ApplicationTitle + " - 标准版";
                            break;
                        case LicenseTypes.EntireVersion:
                            PPConvertForm.Text = BaseAppInfo.ApplicationTitle + " - 完全版";
                            break;
                    }
                    // Only a trial license shows the register button.
                    PPConvertForm.btnRegiste.Visible = li.LicenseType == LicenseTypes.ExperienceVersion;
                }
            }
            catch (HXBaseException HXExp)
            {
                HXExp.AddtionalInfo.Add((object)strErrLog);
                throw HXExp;
            }
            catch (Exception exp)
            {
                HXBaseException HXExp = new HXBaseException(strErrLog + "错误描述： " + exp.Message);
                throw HXExp;
            }
        }

        /// <summary>
        /// 检验许可信息的有效性
        /// </summary>
        /// <returns>布尔值，true：有效；false：无效</returns>
        private bool VerifyLicenseInfo()
        {
            // A missing or invalid license is logged, the user is told, and the registration
            // dialog opens. The expiry check below then uses whatever license is current after
            // registration.
            if (BaseAppInfo.LicenseInfo == null)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "许可信息不存在！");
                MsgHelper.ShowExclamationMsg(PPConvertForm, "软件尚未注册！请首先注册软件。");
                CommandHelpRegister();
            }
            else if (!BaseAppInfo.LicenseInfo.LicenseIsRight)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "许可信息不合法！\r\n"
                    + BaseAppInfo.LicenseInfo.LicenseInvalidateInfo + "\r\n"
                    + BaseAppInfo.LicenseInfo.LicenseExcpetionInfo);
                MsgHelper.ShowExclamationMsg(PPConvertForm, "许可信息不合法，请使用合法许可文件重新注册软件！\r\n具体信息："
                    + BaseAppInfo.LicenseInfo.LicenseInvalidateInfo);
                CommandHelpRegister();
            }
            if (BaseAppInfo.LicenseInfo != null && BaseAppInfo.LicenseInfo.LicenseIsRight)
            {
                DateTime dtNow = DateTime.Now;
                // Today is cut to midnight so that the day count ignores the time of day.
                DateTime dtTodayDate = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day);
                DateTime dtEndDate = Convert.ToDateTime(BaseAppInfo.LicenseInfo.EndDate);
                // The days from today to the license end date. EndDate must parse as a date, or
                // Convert.ToDateTime throws.
                int daysLeft = dtEndDate.Subtract(dtTodayDate).Days;
                // Any count at or below 10 shows the reminder, including zero and negative counts.
                // An end date ten days after today shows 10.
                if (daysLeft <= 10)
                {//系统使用期限不足10天，提示用户
                    MsgHelper.ShowInformationMsg(PPConvertForm, "许可信息的使用期限还有 " + daysLeft.ToString() + " 天。");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the registration dialog with the license path and public key used by
        /// ValidateLicense. Its result replaces the global license, and the title and register
        /// button are updated to match.
        /// </summary>
        private void CommandHelpRegister()
        {
            Register reg = new Register(PPConvertForm, BaseAppInfo.ErrorLogFile, BaseAppInfo.ApplicationTitle,
                KeyMapping.PPCPublicKey, Path.Combine(Application.StartupPath, BaseAppInfo.LicenseFileName), "", PPConvertForm.Icon);
            reg.Regist(BaseAppInfo.LicenseInfo);
            BaseAppInfo.LicenseInfo = reg.LicInfo;
            SetUIAccordingToLicenseType(BaseAppInfo.LicenseInfo);
        }

        /// <summary>
        /// Adds each chosen path as a row that holds the file name, the folder, a loaded
        /// PictureInfo and a tooltip with the full path. It skips paths already listed and stops at
        /// two rows under a trial license.
        /// </summary>
        private void AddSelectedFiles(string[] selectedFiles)
        {
            string strErrLog = ClassName + ".AddSelectedFiles()在 添加选择的文件到列表控件 时出现错误！";
            try
            {
                ListViewItem lvi = null;
                string fileName, dirPath;
                bool fileExist = false;
                for (int fileIdx = 0; fileIdx < selectedFiles.Length; fileIdx++)
                {
                    // The limit is checked before each file, so files after the second row are
                    // dropped quietly; the caller has already shown the message.
                    if (BaseAppInfo.LicenseInfo.LicenseType == LicenseTypes.ExperienceVersion)
                    {//软件是试用版，最多导入两行记录
                        if (PPConvertForm.lvwPictureList.Items.Count >= 2)
                        {
                            break;
                        }
                    }

                    fileName = Path.GetFileName(selectedFiles[fileIdx]);
                    dirPath = Path.GetDirectoryName(selectedFiles[fileIdx]);
                    fileExist = false;
                    for (int i = 0; i < PPConvertForm.lvwPictureList.Items.Count; i++)
                    {
                        // Paths are compared after ToUpper, so paths that differ only in letter
                        // case count as the same file.
                        if (Path.Combine(PPConvertForm.lvwPictureList.Items[i].SubItems[1].Text, PPConvertForm.lvwPictureList.Items[i].SubItems[0].Text).ToUpper() == selectedFiles[fileIdx].ToUpper())
                        {
                            fileExist = true;
                        }
                    }
                    if (!fileExist)
                    {
                        lvi = PPConvertForm.lvwPictureList.Items.Add(fileName);
                        lvi.SubItems.Add(dirPath);
                        // The picture is loaded here, when the row is added, so the Tag is set for
                        // the later convert step.
                        lvi.Tag = new PictureInfo(selectedFiles[fileIdx]);
                        lvi.ToolTipText = selectedFiles[fileIdx];
                    }
                }
                // The new rows are shaded, the first row is selected and the list takes focus. The
                // Click handler is then called directly, since setting Selected does not raise
                // Click, so the info and preview show the first picture.
                SetRowColor(PPConvertForm.lvwPictureList);
                if (PPConvertForm.lvwPictureList.Items.Count > 0)
                {
                    PPConvertForm.lvwPictureList.Items[0].Selected = true;
                    PPConvertForm.lvwPictureList.Select();
                    lvwPictureList_Click(PPConvertForm.lvwPictureList, new EventArgs());
                }
            }
            catch (Exception exp)
            {
                ApplicationException newExp = new ApplicationException(strErrLog + "错误描述： " + exp.Message);
                throw newExp;
            }
        }

        /// <summary>
        /// Fills the info list with one row per known property tag found in the picture. Width and
        /// height always get a row, falling back to the bitmap's own size when the tag is missing;
        /// the other rows appear only when their tag is present.
        /// </summary>
        private void SetPictureMetaData(PropertyItem[] propertyItems, PictureInfo pictureInfo)
        {
            string strErrLog = ClassName + ".SetPictureMetaData()在 设置图片信息 时出现错误！";
            try
            {
                // BeginUpdate holds back redraws while the rows are rebuilt, until EndUpdate at
                // the end.
                PPConvertForm.lvwPictureInfo.BeginUpdate();
                PPConvertForm.lvwPictureInfo.Items.Clear();
                PropertyItem pi = null;
                ListViewItem lvi = null;

                pi = GetPropertyItemById(propertyItems, 0x0000A002);
                if (pi != null)
                {
                    lvi = new ListViewItem("宽度");
                    // Only the first two bytes of the value are read, as a 16-bit number.
                    lvi.SubItems.Add(string.Format("{0} 像素", BitConverter.ToInt16(pi.Value, 0)));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }
                else
                {
                    lvi = new ListViewItem("宽度");
                    lvi.SubItems.Add(string.Format("{0} 像素", pictureInfo.Bitmap.Width));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 0x0000A003);
                if (pi != null)
                {
                    lvi = new ListViewItem("高度");
                    lvi.SubItems.Add(string.Format("{0} 像素", BitConverter.ToInt16(pi.Value, 0)));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }
                else
                {
                    lvi = new ListViewItem("高度");
                    lvi.SubItems.Add(string.Format("{0} 像素", pictureInfo.Bitmap.Height));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 0x00000132);
                if (pi != null)
                {
                    lvi = new ListViewItem("相片拍照日期");
                    // Text values are shown by decoding all their bytes as ASCII, including any
                    // trailing bytes stored with them.
                    lvi.SubItems.Add(Encoding.ASCII.GetString(pi.Value));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 0x0000011A);
                if (pi != null)
                {
                    lvi = new ListViewItem("水平分辨率");
                    lvi.SubItems.Add(string.Format("{0} DPI", BitConverter.ToInt16(pi.Value, 0)));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 0x0000011B);
                if (pi != null)
                {
                    lvi = new ListViewItem("垂直分辨率");
                    lvi.SubItems.Add(string.Format("{0} DPI", BitConverter.ToInt16(pi.Value, 0)));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 0x0000010F);
                if (pi != null)
                {
                    lvi = new ListViewItem("设备制造商");
                    lvi.SubItems.Add(Encoding.ASCII.GetString(pi.Value));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 0x00000110);
                if (pi != null)
                {
                    lvi = new ListViewItem("摄影机型号");
                    lvi.SubItems.Add(Encoding.ASCII.GetString(pi.Value));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 0x00000131);
                if (pi != null)
                {
                    lvi = new ListViewItem("创建软件");
                    lvi.SubItems.Add(Encoding.ASCII.GetString(pi.Value));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 0x0000A001);
                if (pi != null)
                {
                    lvi = new ListViewItem("颜色表示");
                    // A value of 1 shows as sRGB; any other value shows as Uncalibrated.
                    lvi.SubItems.Add(BitConverter.ToInt16(pi.Value, 0) == 1 ? "sRGB" : "Uncalibrated");
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 33434);
                if (pi != null)
                {
                    lvi = new ListViewItem("曝光时间(快门速度)");
                    // The value is read as two 16-bit numbers, at offset 0 and at half its length,
                    // which is offset 4 for an 8-byte value.
                    string expUp = BitConverter.ToInt16(pi.Value, 0).ToString();
                    string expDown = BitConverter.ToInt16(pi.Value, pi.Len / 2).ToString();
                    // Trailing zeros are stripped from both numbers together while both end in
                    // zero. For example, 10 and 1250 become 1/125, and 10 and 1000 become 1/100.
                    while (expUp.EndsWith("0") && expDown.EndsWith("0"))
                    {
                        expUp = expUp.Remove(expUp.Length - 1, 1);
                        expDown = expDown.Remove(expDown.Length - 1, 1);
                    }
                    lvi.SubItems.Add(string.Format("{0}/{1} 秒", expUp, expDown));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 37378);
                if (pi != null)
                {
                    lvi = new ListViewItem("F值");
                    double val1 = (double)BitConverter.ToInt16(pi.Value, 0);
                    double val2 = (double)BitConverter.ToInt16(pi.Value, pi.Len / 2);
                    // The first number divided by the second is used as a power of 1.4142 and
                    // rounded to one decimal. For example, 4 and 1 give 1.4142^4, which rounds to
                    // 4.
                    double res = Math.Round(Math.Pow(1.4142, val1 / val2), 1);
                    lvi.SubItems.Add(res.ToString());
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }

                pi = GetPropertyItemById(propertyItems, 37386);
                if (pi != null)
                {
                    lvi = new ListViewItem("焦距");
                    double val1 = (double)BitConverter.ToInt16(pi.Value, 0);
                    double val2 = (double)BitConverter.ToInt16(pi.Value, pi.Len / 2);
                    // The quotient of the two numbers, rounded to a whole number; 50 and 1 give
                    // 50.
                    double res = Math.Round(val1 / val2, 0);
                    lvi.SubItems.Add(string.Format("{0} 毫米", res));
                    PPConvertForm.lvwPictureInfo.Items.Add(lvi);
                }
                SetRowColor(PPConvertForm.lvwPictureInfo);
                PPConvertForm.lvwPictureInfo.EndUpdate();
            }
            catch (Exception exp)
            {
                ApplicationException newExp = new ApplicationException(strErrLog + "错误描述： " + exp.Message);
                throw newExp;
            }
        }

        /// <summary>
        /// Linear search that returns the first item with the given id, or null when none matches.
        /// </summary>
        private PropertyItem GetPropertyItemById(PropertyItem[] propertyItems, int id)
        {
            foreach (PropertyItem pi in propertyItems)
            {
                if (pi.Id == id)
                {
                    return pi;
                }
            }
            return null;
        }

        /// <summary>
        /// Scales a source size to fit inside a target size while keeping its aspect ratio. The
        /// size is divided by the larger of the two ratios, so one side matches the target and the
        /// other is no larger.
        /// </summary>
        private Size CaculateTargetSize(int sWidth, int sHeight, int tWidth, int tHeight)
        {
            string strErrLog = ClassName + ".CaculateTargetSize()在 根据图像的（源）宽高和屏幕（目标）宽高，计算图像的显示大小 时出现错误！";
            try
            {
                // Decimal keeps the ratios exact. A target width or height of zero throws, and the
                // throw is wrapped below.
                decimal rateWidth = (decimal)sWidth / (decimal)tWidth;
                decimal rateHeight = (decimal)sHeight / (decimal)tHeight;
                decimal d = new decimal(1);
                d = Math.Max(rateWidth, rateHeight);
                // For example, 4000x3000 into 800x480 gives ratios 5 and 6.25. Dividing by 6.25
                // gives 640x480. A small source is enlarged the same way: 200x100 into 800x480
                // gives ratios 0.25 and about 0.21, so it becomes 800x400.
                return new Size(Convert.ToInt32(sWidth / d), Convert.ToInt32(sHeight / d));
            }
            catch (Exception exp)
            {
                ApplicationException newExp = new ApplicationException(strErrLog + "错误描述： " + exp.Message);
                throw newExp;
            }
        }

        /// <summary>
        /// Shades alternate rows. Rows 0, 2, 4 and so on are light cyan and the others use the
        /// window color; callers run this again after any change to the rows.
        /// </summary>
        private void SetRowColor(ListView listView)
        {
            string strErrLog = ClassName + ".SetRowColor()在 设置表格行颜色 时出现错误！";
            try
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    if (i % 2 == 0)
                    {
                        listView.Items[i].BackColor = System.Drawing.Color.LightCyan;
                    }
                    else
                    {
                        listView.Items[i].BackColor = System.Drawing.SystemColors.Window;
                    }
                }
            }
            catch (Exception exp)
            {
                ApplicationException newExp = new ApplicationException(strErrLog + "错误描述： " + exp.Message);
                throw newExp;
            }
        }

        /// <summary>
        /// Builds a file path in the output folder from the source file name that no existing file
        /// uses yet, so earlier output is never overwritten.
        /// </summary>
        private string GetTargetFileName(string outPath, string sourceFileName)
        {
            string strErrLog = ClassName + ".GetTargetFileName()在 生成目标文件 时出现错误！";
            try
            {
                string fileNameNoExt = Path.GetFileNameWithoutExtension(sourceFileName);
                string fileNameExt = Path.GetExtension(sourceFileName);
                // The source extension is kept as it is, while the caller writes JPEG data into
                // the file.
                string targetFile = Path.Combine(outPath, string.Format("{0}{1}", fileNameNoExt, fileNameExt));
                int i = 0;
                // A counter is added before the extension until the name is free. If a.jpg exists,
                // a0.jpg is tried, then a1.jpg, and so on.
                while (File.Exists(targetFile))
                {
                    targetFile = Path.Combine(outPath, string.Format("{0}{1}{2}", fileNameNoExt, i++, fileNameExt));
                }
                return targetFile;
            }
            catch (Exception exp)
            {
                ApplicationException newExp = new ApplicationException(strErrLog + "错误描述： " + exp.Message);
                throw newExp;
            }
        }
        #endregion //私有方法
    }
}
