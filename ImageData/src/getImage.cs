/*
 * Builds skinned window artwork with GDI+ and looks up a weather icon. A skin key selects a
 * background bitmap, a caption colour and a display name. Callers can cut or tile that bitmap to
 * the window size with CutImage, and getBackImage then draws the frame, corner arcs, gradient
 * edges and optional logo text directly onto it. DrawPicAnyWhere and DrawTextAnyWhere paint more
 * items onto a bitmap in place. getWeatherPic fetches the caller's city from a web service,
 * decodes it with UnicodeToGB, queries a weather XML feed and maps the reported condition to an
 * icon resource.
 */
using System;
using System.Drawing;
using ImageData.Properties;
using System.Net;
using System.Text;
using System.Xml;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


namespace ImageData
{
    /// <summary>
    /// 1.根据组装的程序皮肤获取背景图片
    /// 2.获取天气图片
    /// </summary>
    public class getImage
    {
        /// <summary>
        /// 一般剪切图片
        /// </summary>
        /// <param name="b">传入的参数图片流</param>
        /// <param name="StartX">起始横坐标x</param>
        /// <param name="StartY">起始纵坐标y</param>
        /// <param name="CutWidth">剪切宽度</param>
        /// <param name="CutHeight">剪切高度</param>
        /// <returns></returns>
        public static Bitmap CutImage(Bitmap b, int StartX, int StartY, int CutWidth, int CutHeight)
        {
            // Any exception from GDI+ is caught and turned into a null result, so callers must
            // check for null.
            try
            {
                // A zero width or height returns null at once; the product test catches either one
                // being zero.
                if (b == null || (CutWidth * CutHeight) == 0)
                {
                    return null;
                }
                // Clamp the cut so it ends at the source edge: for a 100x80 source with StartX 80
                // and CutWidth 50, CutWidth becomes 20. A StartX past the edge makes the width
                // negative, the Bitmap constructor throws, and the catch returns null.
                if (StartX + CutWidth > b.Width)
                {
                    CutWidth = b.Width - StartX;
                }
                if (StartY + CutHeight > b.Height)
                {
                    CutHeight = b.Height - StartY;
                }
                // The result is 32bpp RGB, so it has no alpha channel and any transparency in the
                // source is not kept. (Mono does not draw 24bpp bitmaps as window backgrounds.)
                Bitmap nb = new Bitmap(CutWidth, CutHeight, PixelFormat.Format32bppRgb);
                // The new bitmap belongs to the caller; only the Graphics is disposed here.
                Graphics g = Graphics.FromImage(nb);
                g.DrawImage(b, new Rectangle(0, 0, CutWidth, CutHeight), new Rectangle(StartX, StartY, CutWidth, CutHeight), GraphicsUnit.Pixel);
                g.Dispose();
                return nb;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 分割剪切图片
        /// </summary>
        /// <param name="b">传入派来的图片参数</param>
        /// <param name="FormHeight">图片显示区域高度</param>
        /// <param name="FormWidth">图片显示区域宽度</param>
        /// <returns></returns>
        public static Bitmap CutImage(Bitmap b, int FormHeight, int FormWidth)
        {
            // Builds a FormWidth x FormHeight image from the four corners of the source, each tile
            // half the target size, so the source's corner art lands on the target's corners
            // whatever the size; errors return null.
            try
            {
                if (b == null || (FormHeight * FormWidth) == 0)
                {
                    return null;
                }

                int StartX = 0;
                int StartY = 0;
                // Example: an 800x600 source and a 400x300 area give 200x150 tiles, copied from
                // (0,0), (600,0), (0,450) and (600,450) to (0,0), (200,0), (0,150) and (200,150).
                int CutWidth = FormWidth / 2;
                int CutHeight = FormHeight / 2;
                // A tile is never wider or taller than the source itself.
                CutWidth = CutWidth > b.Width ? b.Width : CutWidth;
                CutHeight = CutHeight > b.Height ? b.Height : CutHeight;

                Bitmap nb = new Bitmap(FormWidth, FormHeight, PixelFormat.Format32bppRgb);
                Graphics g = Graphics.FromImage(nb);

                //第一象限
                g.DrawImage(b, new Rectangle(0, 0, CutWidth, CutHeight), new Rectangle(StartX, StartY, CutWidth, CutHeight), GraphicsUnit.Pixel);
                // Right-hand tiles start half the area's width in from the source's right edge;
                // lower tiles likewise start half the area's height up from the bottom.
                StartX = b.Width - FormWidth / 2;
                StartY = 0;
                //第二象限
                g.DrawImage(b, new Rectangle(FormWidth / 2, 0, CutWidth, CutHeight), new Rectangle(StartX, StartY, CutWidth, CutHeight), GraphicsUnit.Pixel);
                StartX = 0;
                StartY = b.Height - FormHeight / 2;
                //第三象限
                g.DrawImage(b, new Rectangle(0, FormHeight / 2, CutWidth, CutHeight), new Rectangle(StartX, StartY, CutWidth, CutHeight), GraphicsUnit.Pixel);
                StartX = b.Width - FormWidth / 2;
                StartY = b.Height - FormHeight / 2;
                //第四象限
                g.DrawImage(b, new Rectangle(FormWidth / 2, FormHeight / 2, CutWidth, CutHeight), new Rectangle(StartX, StartY, CutWidth, CutHeight), GraphicsUnit.Pixel);
                g.Dispose();
                return nb;
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 获取预设的方案限制图片
        /// </summary>
        /// <param name="classic">预设方案名称</param>
        /// <returns>返回预设方案的图片</returns>
        public static Bitmap getClassicImage(string classic)
        {
            // Unknown keys and the empty key fall back to the default skin, and the key
            // winternight maps to the Skin_jazz resource. The keys tested here match
            // getClassicList, getTxtColor and getClassicName, so a new skin needs an entry in all
            // four.
            if (classic == @"")
            {
                return Resources.Skin_default;
            }
            if (classic == @"default")
            {
                return Resources.Skin_default;
            }
            if (classic == @"winternight")
            {
                return Resources.Skin_jazz;
            }
            if (classic == @"dreamworld")
            {
                return Resources.Skin_dreamworld;
            }
            if (classic == @"prettylove")
            {
                return Resources.Skin_prettylove;
            }
            if (classic == @"greenworld")
            {
                return Resources.Skin_greenworld;
            }
            if (classic == @"wood")
            {
                return Resources.Skin_wood;
            }
            return Resources.Skin_default;
        }

        /// <summary>
        /// 获取文字的颜色
        /// </summary>
        /// <param name="classic"></param>
        /// <returns></returns>
        public static Color getTxtColor(string classic)
        {
            // Every branch, including the one for unknown keys, returns White.
            if (classic == @"")
            {
                return Color.White;
            }
            if (classic == @"default")
            {
                return Color.White;
            }
            if (classic == @"winternight")
            {
                return Color.White;
            }
            if (classic == @"dreamworld")
            {
                return Color.White;
            }
            if (classic == @"prettylove")
            {
                return Color.White;
            }
            if (classic == @"greenworld")
            {
                return Color.White;
            }
            if (classic == @"wood")
            {
                return Color.White;
            }
            return Color.White;
        }

        /// <summary>
        /// 获取预设方案的数组
        /// </summary>
        /// <returns></returns>
        public static string[] getClassicList()
        {
            // A new array is built on each call, so a caller that changes it affects no other
            // caller.
            string[] classiclist = new string[]{
                "default",
                "winternight",
                "dreamworld",
                "prettylove",
                "greenworld",
                "wood"
            };
            return classiclist;
        }

        /// <summary>
        /// 获取预设方案的名称
        /// </summary>
        /// <param name="classic">方案名称</param>
        /// <returns>方案显示名称</returns>
        public static string getClassicName(string classic)
        {
            // Returns the display name shown to users; empty and unknown keys get the default
            // skin's name.
            if (classic == "")
            {
                return "默认皮肤";
            }
            if (classic == @"default")
            {
                return "默认皮肤";
            }
            if (classic == @"winternight")
            {
                return "冬夜酷黑";
            }
            if (classic == @"dreamworld")
            {
                return "梦幻星空";
            }
            if (classic == @"prettylove")
            {
                return "粉色之恋";
            }
            if (classic == @"greenworld")
            {
                return "青青世界";
            }
            if (classic == @"wood")
            {
                return "经典木纹";
            }
            return "默认皮肤";
        }


        /// <summary>
        /// 获取圆角矩形图片的多变形路径
        /// </summary>
        /// <param name="rect">矩形大小</param>
        /// <param name="radius">半径</param>
        /// <returns>多边形路径</returns>
        public static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // A radius of zero or less yields null, so callers must check before using the path.
            if (radius.Equals(null) || (radius <= 0)) { return null; }
            //将要绘制的直线和曲线维护到此 GraphicsPath 对象中。
            int d = radius;
            //圆的外接矩形
            Rectangle arcRecte = new Rectangle(-1, -1, d, d);
            //画出圆角矩形的路径
            GraphicsPath graphPath = new GraphicsPath();
            // radius serves as the side of each arc's box, so it acts as a diameter. Only
            // rect.Width and rect.Height are read, so the path sits at the origin whatever rect.X
            // and rect.Y are. Arcs are added clockwise from the top-left quarter (180 to 270
            // degrees), GraphicsPath joins each arc to the next with a straight edge, and
            // CloseFigure adds the left side back to the first arc.
            graphPath.AddArc(arcRecte, 180, 90);

            //右上圆弧
            arcRecte = new Rectangle(rect.Width - d, -1, d, d);
            graphPath.AddArc(arcRecte, 270, 90);

            //右下圆弧
            arcRecte = new Rectangle(rect.Width - d, rect.Height - d, d, d);
            graphPath.AddArc(arcRecte, 0, 90);

            //左下圆弧
            arcRecte = new Rectangle(-1, rect.Height - d, d, d);
            graphPath.AddArc(arcRecte, 90, 90);
            //闭合曲线
            graphPath.CloseFigure();
            return graphPath;
        }



        /// <summary>
        /// 获取背景图片
        /// </summary>
        /// <param name="bgimage">传入的image对象</param>
        /// <param name="width">窗体宽度</param>
        /// <param name="height">窗体高度</param>
        /// <param name="diamater">圆角直径</param>
        /// <param name="text">图片上输出的文字</param>
        /// <param name="color">图片边框的颜色</param>
        /// <returns>图片的背景流</returns>
        public static Bitmap getBackImage(Bitmap bgimage, int width, int height, int diamater, string text, Color color)
        {
            // If width, height or diamater is zero, the method returns null. Drawing goes straight
            // onto bgimage, which is changed and returned as the same object, so pass a copy to
            // keep the original.
            if (bgimage == null || (width * height * diamater) == 0) { return null; }
            Color color3 = Color.FromArgb(38, 38, 38);
            //对传入的背景颜色进行处理绘制边线
            Bitmap bitmap = bgimage;
            // The three extra pixels enlarge every corner arc: with diamater 10 the outer arcs are
            // 13 wide and the inner decorative arcs below are 3 wide.
            diamater = diamater + 3;
            System.Drawing.Graphics g = Graphics.FromImage(bitmap);
            Pen p = new Pen(color3, 1F);

            // A 1-pixel dark frame runs along all four edges, then 2-pixel arcs in the same dark
            // colour cover the corners.
            g.DrawLine(p, 0, 0, width, 0);
            g.DrawLine(p, width - 1, 0, width - 1, height);
            g.DrawLine(p, width, height - 1, 0, height - 1);
            g.DrawLine(p, 0, height - 1, 0, 0);

            p = new Pen(color3, 2F);
            //左上圆弧
            g.DrawArc(p, -1, -1, diamater, diamater, 180, 90);
            //右上圆弧
            g.DrawArc(p, width - diamater, -1, diamater, diamater, 270, 90);
            //右下圆弧
            g.DrawArc(p, width - diamater, height - diamater, diamater, diamater, 0, 90);
            //左下圆弧
            g.DrawArc(p, -1, height - diamater, diamater, diamater, 90, 90);

            // Logo and caption are drawn only for non-empty text; the logo sits at (6,4) and the
            // text starts at x 28, to its right. A HatchBrush whose two colours are equal fills as
            // one solid colour.
            if (text != null && (!(text.Equals(""))))
            {
                //在画面上输出文字logo
                g.DrawIcon(Resources.Logo, 6, 4);
                g.DrawString(text, new Font("宋体", 9.5f, FontStyle.Bold), new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, color, color), new PointF(28, 6));
            }

            //绘制四条边框线
            int m = 130;
            Color color1 = Color.FromArgb(m, m, m);
            // The top and left lines fade from transparent to gray 130 and are 2 pixels wide. The
            // bottom and right lines fade from gray 98 to transparent and are 1 pixel wide. Each
            // line stops 5 pixels short of the corners, where the arcs are.
            LinearGradientBrush brush =
                new LinearGradientBrush(new Rectangle(2, 2, width, 2),
                System.Drawing.Color.Transparent, color1,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            p = new Pen(brush, 2F);
            g.DrawLine(p, 5, 1, width - 5, 1);

            m = 98;
            color1 = Color.FromArgb(m, m, m);
            brush = new LinearGradientBrush(new Rectangle(2, 2, width, 2),
                color1, System.Drawing.Color.Transparent,
                System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            p = new Pen(brush, 1F);
            g.DrawLine(p, 5, height - 2, width - 5, height - 2);

            m = 130;
            color1 = Color.FromArgb(m, m, m);
            brush = new LinearGradientBrush(new Rectangle(2, 2, 2, height),
                System.Drawing.Color.Transparent, color1,
                System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            p = new Pen(brush, 2F);
            g.DrawLine(p, 1, 5, 1, height - 5);

            m = 98;
            color1 = Color.FromArgb(m, m, m);
            brush = new LinearGradientBrush(new Rectangle(2, 2, 2, height),
                color1, System.Drawing.Color.Transparent,
                System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

            p = new Pen(brush, 1F);
            g.DrawLine(p, width - 2, 5, width - 2, height - 5);

            //饰圆弧
            m = 98;
            color1 = Color.FromArgb(m, m, m);
            // Thin inner arcs in gray 98; the right and bottom ones are placed 10 pixels in from
            // the edge.
            p = new Pen(color1, 0.5F);
            //左上圆弧
            g.DrawArc(p, 1, 1, diamater - 10, diamater - 10, 180, 90);
            //右上圆弧
            g.DrawArc(p, width - 10, 1, diamater - 10, diamater - 10, 270, 90);
            //右下圆弧
            g.DrawArc(p, width - 10, height - 10, diamater - 10, diamater - 10, 0, 90);
            //左下圆弧
            g.DrawArc(p, 1, height - 10, diamater - 10, diamater - 10, 90, 90);

            g.Dispose();

            return bitmap;
        }


        /// <summary>
        /// 绘制图片到图片任意位置
        /// </summary>
        /// <param name="bgImage">背景图片</param>
        /// <param name="image">想画的图片</param>
        /// <param name="x">开始横坐标x</param>
        /// <param name="y">开始纵坐标y</param>
        /// <param name="width">图片宽度</param>
        /// <param name="height">图片高度</param>
        /// <returns></returns>
        public static void DrawPicAnyWhere(Bitmap bgImage, Bitmap image, int x, int y, int width, int height)
        {
            // A missing image returns quietly; a draw at x 0 or y 0 lands on the edge.
            if (bgImage == null || image == null) { return; }
            // image is scaled to width x height, drawn at (x,y) onto bgImage in place, and nothing
            // is returned.
            System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(bgImage);
            graphic.DrawImage(image, x, y, width, height);
            graphic.Dispose();
        }


        /// <summary>
        /// 绘制文字到图片任意位置
        /// </summary>
        /// <param name="bgimage">背景图片</param>
        /// <param name="text">要绘制的文字</param>
        /// <param name="font">字体</param>
        /// <param name="color">字体颜色</param>
        /// <param name="point">起始位置</param>
        /// <returns></returns>
        public static void DrawTextAnyWhere(Bitmap bgimage, string text, Font font, Color color, PointF point)
        {
            // A null bitmap, null or empty text, or a null font returns without drawing.
            if (bgimage == null || text == null || text.Equals("") || font == null || color.Equals(null) || point.Equals(null)) { return; }
            System.Drawing.Graphics graphic = System.Drawing.Graphics.FromImage(bgimage);
            // Equal fore and back hatch colours make the text one solid colour.
            graphic.DrawString(text, font, new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.Cross, color, color), point);
            graphic.Dispose();
        }


        /// <summary>
        /// 获取天气图片
        /// </summary>
        /// <returns>天气图片</returns>
        public static Bitmap getWeatherPic()
        {
            // content holds, in turn, the raw location reply, its inner text, the city value, the
            // decoded city and the URL-encoded city.
            string content = "";
            string serverurl = @"http://int.dpool.sina.com.cn/iplookup/iplookup.php?format=js";
            string weatherURL = @"http://www.google.com/ig/api?weather=";
            string weathertextstring = "";
            try
            {
                // 定义请求对象
                WebClient myWebClient = new WebClient();
                //发送请求
                myWebClient.Credentials = CredentialCache.DefaultCredentials;
                // The location reply is decoded with the system's default code page
                // (Encoding.Default).
                byte[] ars = myWebClient.DownloadData(serverurl);
                content = Encoding.Default.GetString(ars);
                myWebClient.Dispose();

                //开始分析
                #region 分析json串
                //只保留{}中间的内容

                int index1 = content.IndexOf('{');
                // Only the text between the first '{' and the first '}' is kept, quotes become
                // '@', and the rest is split on commas into key:value pairs. Example:
                // {"ret":1,"city":"X"} becomes @ret@:1,@city@:@X@, the pair @city@:@X@ matches,
                // and content becomes X. A reply without braces makes Substring throw, and the
                // catch returns null.
                int index2 = content.IndexOf('}');
                content = content.Substring(index1 + 1, index2 - index1 - 1).Replace('"', '@').Trim();
                string[] strarray1 = content.Split(new char[] { ',' });

                if (strarray1 != null)
                {
                    for (int i = 0; i < strarray1.Length; i++)
                    {
                        string[] keyvalue = strarray1[i].Split(new char[] { ':' });
                        // If no pair has the city key, content keeps the whole inner text and is
                        // used for the query as it is. A value containing ':' is cut at its first
                        // colon.
                        if (keyvalue[0] == "@city@")
                        {
                            content = keyvalue[1].Replace('@', ' ').Trim();
                            break;
                        }
                    }
                }
                #endregion

                #region 查询当前位置的天气情况
                content = UnicodeToGB(content);
                content = System.Web.HttpUtility.UrlEncode(content);
                weatherURL = weatherURL + content;
                XmlDocument doc = new XmlDocument();
                // With no resolver and DTDs ignored, the loader neither fetches nor expands
                // external definitions from the feed.
                doc.XmlResolver = null;
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Ignore;
                using (XmlReader reader = XmlReader.Create(weatherURL, settings))
                {
                    doc.Load(reader);
                }
                // Reads the data attribute of the first child of the first current_conditions
                // element; a missing element or attribute throws, and the catch returns null.
                weathertextstring = doc.GetElementsByTagName("current_conditions")[0].FirstChild.Attributes["data"].Value;
                // Condition text is matched exactly and case-sensitively, and several texts share
                // one icon. Any other text returns null, the same as a failure.
                if (weathertextstring == @"Cloudy")
                {
                    return Resources.cloud;
                }
                if (weathertextstring == @"Partly Sunny")
                {
                    return Resources.sunnywithcloud;
                }
                if (weathertextstring == @"Chance of Rain")
                {
                    return Resources.cloudsunwithrain;
                }
                if (weathertextstring == @"Light rain")
                {
                    return Resources.smallrain;
                }
                if (weathertextstring == @"Drizzle")
                {
                    return Resources.smallrain;
                }
                if (weathertextstring == @"Overcast")
                {
                    return Resources.cloud;
                }
                if (weathertextstring == @"Fog")
                {
                    return Resources.cloud;
                }
                if (weathertextstring == @"Rain")
                {
                    return Resources.middlerain;
                }

                return null;

                #endregion
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Unicode转换为中文
        /// </summary>
        /// <param name="text">待解码字符串</param>
        /// <returns>解码后的字符串 若解码失败则返回原字符串</returns>
        public static string UnicodeToGB(string text)
        {
            MatchCollection mc = Regex.Matches(text, "([\\w]+)|(\\\\u([\\w]{4}))");
            if (mc != null && mc.Count > 0)
            {
                StringBuilder unicodeString = new StringBuilder();
                foreach (Match ma in mc)
                {
                    string v = ma.Value;
                    // A plain word is no \uXXXX escape, so the text is returned as it came.
                    if (!v.StartsWith("\\u")) { return text; }
                    string word = v.Substring(2);
                    byte[] codes = new byte[2];
                    int code = Convert.ToInt32(word.Substring(0, 2), 16);
                    int code2 = Convert.ToInt32(word.Substring(2), 16);
                    codes[0] = (byte)code2;
                    codes[1] = (byte)code;
                    unicodeString.Append(Encoding.Unicode.GetString(codes));
                }

                return unicodeString.ToString();

            }

            // Text with no word characters and no escapes, such as an empty string, comes back
            // unchanged.
            return text;
        }

        /// <summary>
        /// 获取Banner图片
        /// </summary>
        /// <returns>图片流</returns>
        public static Bitmap getBanner()
        {
            // Returns a fixed bitmap from the embedded resources.
            return Resources.banner20120506;
        }
    }
}
