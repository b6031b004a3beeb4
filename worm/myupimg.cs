/*
 * Handles image uploads for a web page and offers file and folder helpers that map virtual paths
 * to disk through the current HTTP request. A caller first sets the public fields: the upload
 * control, the target folder, the allowed extensions, the output mode and the thumbnail box. It
 * then calls upfile. That method checks the extension with IsUpload, ensures the folder with
 * CreateFolder, shrinks the thumbnail box with bili and saves JPEG files. Every helper goes
 * through HttpContext.Current.Server.MapPath, so they only work inside a request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace worm
{
    public class myupimg
    {
    

        /// <summary>
        /// Sets defaults for everything except _upfilecontrol and _inpath; _upfilecontrol must be
        /// assigned before upfile is called.
        /// </summary>
        public myupimg()
        {
          _topath = "";//上传路径
          _types = "gif|jpg";//文件类型
          _setting = 1; //生成什么图片 1是原图 2 是缩略图 3两个都生成
          _oWidth = 0;//原图的宽
          _oHeight = 0;//原图的高
          _tWidth =100;//缩略图的宽
          _tHeight = 100;//缩略图的高
            }

        //生成文件路径
        public void CreateFolder(string FolderPathName)
        {
            string CurrentPath;
            // An empty or whitespace-only name does nothing; a null name throws from Trim before
            // the try is reached.
            if (FolderPathName.Trim().Length > 0)
            {
                try
                {
                    CurrentPath = System.Web.HttpContext.Current.Server.MapPath(FolderPathName);
                    if (!Directory.Exists(CurrentPath)) //判断文件夹是否存在
                    {
                        Directory.CreateDirectory(CurrentPath);//没有则创建文件夹
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        //删除目录
        public void DeleteChildFolder(string FolderPathName)
        {
            string CurrentPath;
            if (FolderPathName.Trim().Length > 0)
            {
                try
                {
                    // Deletes recursively, so every file and subfolder under the mapped path is
                    // removed, and errors are rethrown to the caller.
                    CurrentPath = System.Web.HttpContext.Current.Server.MapPath(FolderPathName);
                    if (Directory.Exists(CurrentPath))
                    {
                        Directory.Delete(CurrentPath, true);//删除文件夹和文件夹下的所有文件
                    }
                }
                catch
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// 参数说明 FilePathName－－文件路径 如/a/b.htm路径必须以/开头
        /// </summary>
        public void DeleteFile(string FilePathName)
        {
            try
            {
                // Any error, including a failed path mapping, is swallowed; FileInfo.Delete itself
                // does nothing when the file is absent.
                System.IO.FileInfo TargetFile = new System.IO.FileInfo(System.Web.HttpContext.Current.Server.MapPath(FilePathName));//找到此路径的文件
                TargetFile.Delete();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 在指定的物理路径下建立一个文件
        /// </summary>
        public void CreateFile(string FilePathName)
        {
            try
            {
                // The folder part is found by removing "/" plus the last segment, so "/a/b.htm"
                // ensures folder "/a" before the file is created.
                string[] FilePathName1 = FilePathName.Split('/');

                CreateFolder(FilePathName.Replace("/" + FilePathName1[FilePathName1.Length - 1], ""));//判断并创建文件夹
                System.IO.FileInfo TargetFile = new System.IO.FileInfo(System.Web.HttpContext.Current.Server.MapPath(FilePathName));
                // An existing file is left untouched, so its content is not truncated here.
                if (!TargetFile.Exists)
                {
                    System.IO.FileStream fs = TargetFile.Create();
                    fs.Close();

                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// 删除文件夹
        /// </summary>
        public void DeleParentFolder(string FolderPathName)
        {
            try
            {
                // DirectoryInfo.Delete without the recursive flag fails on a non-empty folder, and
                // that failure is swallowed, unlike DeleteChildFolder.
                System.IO.DirectoryInfo TargetFolder = new System.IO.DirectoryInfo(System.Web.HttpContext.Current.Server.MapPath(FolderPathName));
                if (TargetFolder.Exists)
                {
                    TargetFolder.Delete();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        ///向指定物理目录的文件写入字符串
        /// </summary>

        public void ReWriteReadinnerText(string FilePathName, string WriteWord)
        {
            try
            {
                CreateFile(FilePathName);//新建一个文件
                System.IO.FileStream f = new System.IO.FileStream(System.Web.HttpContext.Current.Server.MapPath(FilePathName), System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);//以读写方式打开一个文件
                System.IO.StreamReader r = new System.IO.StreamReader(f, System.Text.Encoding.Default);
                // Reading to the end moves the stream position to the end of the file, so the
                // writer adds WriteWord after the existing content instead of overwriting it.
                r.ReadToEnd();//读取一个文件的字符串
                System.IO.StreamWriter w = new System.IO.StreamWriter(f, System.Text.Encoding.Default);
                w.Write(WriteWord);//写入字符串
                // The writer is closed first so its buffered text is flushed before the shared
                // stream is closed.
                w.Close();
                r.Close();
                f.Close();
            }
            catch
            {
            }
        }


        /// <summary>
        /// 读取物理目录指定文件的字符
        /// </summary>
        public string ReaderFileData(string FilePathName)
        {
            try
            {
                // FileMode.Open throws when the file is missing, and the catch rethrows that to
                // the caller.
                System.IO.FileStream f = new System.IO.FileStream(System.Web.HttpContext.Current.Server.MapPath(FilePathName), System.IO.FileMode.Open, System.IO.FileAccess.Read);
                System.IO.StreamReader r = new System.IO.StreamReader(f, System.Text.Encoding.Default);
                string strOutput = r.ReadToEnd();//读取一个文件的字符串
                r.Close();
                f.Close();
                return strOutput;

            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// 返回指定路径的文件夹对象
        /// </summary>
        public System.IO.DirectoryInfo checkValidSessionPath(string FilePathName)
        {
            try
            {
                // The folder is not required to exist; callers check Exists on the returned
                // object.
                System.IO.DirectoryInfo TargetFolder = new System.IO.DirectoryInfo(System.Web.HttpContext.Current.Server.MapPath(FilePathName));
                return TargetFolder;

            }
            catch
            {

                throw;
            }
        }

        /// <summary>
        /// 转换成物理路径
        /// </summary>
        public string opath(string topath)
        {
            return System.Web.HttpContext.Current.Server.MapPath(topath);

        }
        /// <summary> 
        /// 上传控件
        /// </summary> 
        public System.Web.UI.WebControls.FileUpload _upfilecontrol;
        /// <summary> 
        /// 临时文件保存路径 
        /// </summary> 
        public string _inpath;
        /// <summary> 
        /// 输出文件路径 
        /// </summary> 
        public string _topath;
        /// <summary> 
        /// 文件类型 
        /// </summary> 
        public string _types;
        /// <summary> 
        /// 设置类型： 1原图 2缩略图 3两者都设置 
        /// </summary> 
        public int _setting;
        /// <summary> 
        /// 原图宽度 
        /// </summary> 
        public int _oWidth;
        /// <summary> 
        /// 原图高度 
        /// </summary> 
        public int _oHeight;
        /// <summary> 
        /// 缩略图宽度 
        /// </summary> 
        public int _tWidth;
        /// <summary> 
        /// 缩略图高度 
        /// </summary> 
        public int _tHeight;
        /// <summary> 
        /// 得到上传文件的扩展名 
        /// </summary> 
        public string GetExt(System.Web.UI.WebControls.FileUpload temp)
        {
            return System.IO.Path.GetExtension(temp.PostedFile.FileName);
        }
        /// <summary> 
        /// 判断文件类型是否允许上传 
        /// </summary> 
        public bool IsUpload(string temp)
        {
            bool IsOk = false;
            // Every dot is removed and the comparison ignores case, so ".JPG" becomes "JPG" and
            // matches the entry "jpg" in "gif|jpg".
            temp = temp.Replace(".", "");
            foreach (string t in _types.Split('|'))
            {
                if (t.ToLower() == temp.ToLower())
                {
                    IsOk = true; break;
                }
            }


            return IsOk;
        }
        /// <summary> 
        /// 返回等比例宽高 
        /// </summary> 
        /// <param name="oWidth"></param> 
        /// <param name="oHeight"></param> 
        public void bili(int oWidth, int oHeight)
        {
            // Keeps the aspect ratio by fixing the longer side to the current box and scaling the
            // other. For 800x600 with _tWidth 100, _tHeight becomes floor(600*100/800)=75; for
            // 300x600 with _tHeight 100, _tWidth becomes floor(300*100/600)=50. The fields are
            // overwritten, so a later call on the same instance starts from the reduced box.
            if (oWidth >= oHeight)
            {
                this._tHeight = (int)Math.Floor(Convert.ToDouble(oHeight) * (Convert.ToDouble(_tWidth) / Convert.ToDouble(oWidth)));
            }
            else
            {
                this._tWidth = (int)Math.Floor(Convert.ToDouble(oWidth) * (Convert.ToDouble(_tHeight) / Convert.ToDouble(oHeight)));
            }
        }
        /// <summary> 
        /// 上传文件，返回文件名 
        /// </summary> 
        public string upfile()
        {
            // The extension comes from the client-supplied file name, not from the image data.
            string ext = GetExt(_upfilecontrol);
            if (IsUpload(ext))
            {
              
               string topath="", thumb_topath = "",time="",virtual_topath="",virtual_thumb_topath="";

                // The target folder must exist before either Save call, or the save throws.
                CreateFolder(_topath);
				Stream stream = _upfilecontrol.PostedFile.InputStream;
				// Throws if the uploaded stream is not an image that GDI+ can read; this happens
				// before the try, so the finally does not run.
				System.Drawing.Image image = System.Drawing.Image.FromStream(stream);
				int oWidth = image.Width, oHeight = image.Height;
				//大小变换
				bili(oWidth, oHeight);

				// The thumbnail bitmap is always drawn, even when _setting asks only for the
				// original.
				Bitmap b = new Bitmap(_tWidth, _tHeight);
				Graphics g = System.Drawing.Graphics.FromImage(b);
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				g.Clear(Color.Transparent);
				// Draws the whole source rectangle into the scaled target rectangle, resizing the
				// image in a single step.
				g.DrawImage(image, new Rectangle(0, 0, _tWidth, _tHeight), new Rectangle(0, 0, oWidth, oHeight), GraphicsUnit.Pixel);

				
               

                try
                {
                    //保存原图
                    if (_setting == 1 || _setting == 3)
                    {
                        // The name joins the short date with separators stripped to the hour,
                        // minute, second and millisecond, which are not zero-padded, so
                        // 9:05:07.123 gives "957123". The "o" prefix marks the original and "t"
                        // marks the thumbnail.
                        time = "/o" + System.DateTime.Now.ToShortDateString().Replace("-", "").Replace("/", "") + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + System.DateTime.Now.Millisecond.ToString() + ".jpg";
                        topath = opath(_topath) + time;
						virtual_topath = _topath + time;
                        // The original is re-encoded as JPEG whatever the uploaded format,
                        // matching the ".jpg" name.
                        image.Save(topath, ImageFormat.Jpeg);
						
                    }
                    //保存缩略图
                    if (_setting == 2 || _setting == 3)
                    {
                        time = "/t" + System.DateTime.Now.ToShortDateString().Replace("-", "").Replace("/", "") + System.DateTime.Now.Hour.ToString() + System.DateTime.Now.Minute.ToString() + System.DateTime.Now.Second.ToString() + System.DateTime.Now.Millisecond.ToString() + ".jpg";
                        thumb_topath = opath(_topath) + time;
						virtual_thumb_topath = _topath + time;

                        b.Save(thumb_topath, ImageFormat.Jpeg);
                    }
                  
                    // Returns "original|thumbnail" virtual paths. A part stays empty when its mode
                    // is not selected, so _setting 1 gives "/path/o....jpg|", and a value outside
                    // 1 to 3 gives just "|".
                    return virtual_topath+ "|" + virtual_thumb_topath;
                }

                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // Releases the GDI+ objects whether saving succeeded or threw.
                    image.Dispose();
                    g.Dispose();
                    b.Dispose();
                }

            }
            else
                return "文件格式不是" + _types;
        }
    }
}
