/*
 * Produces numeric verification codes and renders strings into small noisy bitmaps for display.
 * createVerifyCode builds the digit string from a cryptographic random source. createImage or
 * CreateImage then turns a string into a new Bitmap that is handed to the caller. createImage uses
 * a fixed 100×24 canvas and draws the text as one straight line. CreateImage sizes the canvas to
 * the string and draws each character separately with a random rotation, color and font.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System;
using System.Text;
using System.Security.Cryptography;


namespace AddIns_Global_View
{
    public class VerifyCodeImgSimple
    {
        /// <summary>
        /// 随机生成验证码字符串
        /// </summary>
        /// <param name="length">随机数长度</param>
        /// <returns></returns>
        public string createVerifyCode(int length)
        {
            //生产验证码字符串
            string verifyCode = "";
            //可以供选择的验证字符
            string strMod = "0123456789";
            // Each digit uses four fresh random bytes, read as an unsigned integer and reduced
            // modulo 10; a length of zero or less skips the loop and returns an empty string.
            using (RNGCryptoServiceProvider ran = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];
                for (int i = 1; i <= length; i++)
                {
                    ran.GetBytes(buffer);
                    verifyCode += strMod[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)strMod.Length)];
                }
            }
            return verifyCode;
        }

        /// <summary>
        /// 根据验证码字符串生成图片
        /// </summary>
        /// <param name="code">验证码字符串</param>
        /// <param name="fontSize">字体大小</param>
        /// <param name="font">字体</param>
        /// <param name="foreColor">前景颜色，字体颜色</param>
        /// <param name="bgColor">背景颜色</param>
        /// <returns></returns>
        public Bitmap createImage(string code, int fontSize, string font, Color foreColor, Color bgColor)
        {

            // The canvas size is fixed, so text that runs past the right or bottom edge, from a
            // long code or a large font size, is cut off.
            int height = 24, width = 100;
            //创建画布
            Bitmap image = new Bitmap(width, height);
            //设置背景颜色
            Graphics g = Graphics.FromImage(image);
            //绘制背景颜色
            g.Clear(bgColor);

            SolidBrush brush = new SolidBrush(foreColor);
            Font fnt = new Font(font, fontSize, FontStyle.Bold);
            g.DrawString(code, fnt, brush, 1, 1);
            brush.Dispose();

            //添加一定数量的噪点

            Random ran = new Random();
            // Noise and line colors come from Random.Next(), so their alpha and RGB vary per
            // shape; the Graphics is disposed only after all drawing, and the Bitmap is returned
            // undisposed.
            for (int i = 1; i <= 100; i++)
            {
                //随机画噪点
                int x = ran.Next(width);
                int y = ran.Next(height);
                SolidBrush brushNoise = new SolidBrush(Color.FromArgb(ran.Next()));
                g.FillRectangle(brushNoise, x, y, 2, 2);
                brushNoise.Dispose();
            }

            //添加干扰线
            for (int i = 1; i <= 20; i++)
            {
                int x1 = ran.Next(width);
                int y1 = ran.Next(height);
                int x2 = ran.Next(width);
                int y2 = ran.Next(height);
                Pen pen = new Pen(Color.FromArgb(ran.Next()), 2);
                g.DrawLine(pen, x1, y1, x2, y2);
                pen.Dispose();
            }

            g.Dispose();

            return image;
        
        }

        /// <summary>
        /// 根据字符串生成图片
        /// </summary>
        /// <param name="randomCode">生成的随机字符</param>
        /// <returns></returns>
        public Bitmap CreateImage(string randomCode)
        {
            // An empty string gives a zero-width Bitmap, whose constructor throws
            // ArgumentException; that is caught, a message box is shown and null is returned.
            try
            {
                //生成随机旋转角度
                int rotationAngle = 45;
                //计算宽度
                int randomAngleWidth = (randomCode.Length) * 20;

                //创建Bitmap对象
                System.Drawing.Bitmap map = new System.Drawing.Bitmap(randomAngleWidth, 24);

                //创建绘图对象
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(map);

                //清除背景色
                g.Clear(Color.AliceBlue);

                //绘制边框
                g.DrawRectangle(new System.Drawing.Pen(Color.Black, 0), 0, 0, map.Width - 1, map.Height - 1);

                // Antialiasing is set after the border is drawn, so it affects only the noise dots
                // and the characters.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                Random random = new Random();

                //加入颜色干扰
                System.Drawing.Pen objPenColor = new Pen(Color.LightGray, 0);
                for (int i = 0; i < 20; i++)
                {
                    int x = random.Next(0, map.Width);
                    int y = random.Next(0, map.Height);
                    g.DrawRectangle(objPenColor, x, y, 1, 1);
                }

                //验证码旋转，防止机器识别
                char[] rands = randomCode.ToCharArray();

                //文字居中
                StringFormat sf = new StringFormat(StringFormatFlags.NoClip);
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                Color[] bgColor = new Color[] {Color.Black,Color.Blue,Color.Red,Color.Green,Color.Orange,Color.Brown,
                                               Color.DarkCyan};
                string[] bgName = new string[] { "Verdana", "Arial","宋体" };
                for (int i = 0; i < rands.Length; i++)
                {
                    // Next(6) yields 0 to 5 and Next(2) yields 0 or 1, so the color comes from the
                    // first six entries and the font from the first two names.
                    int cindex = random.Next(6);
                    int findex = random.Next(2);

                    Font f = new System.Drawing.Font(bgName[findex], 13, System.Drawing.FontStyle.Bold);
                    Brush b = new System.Drawing.SolidBrush(bgColor[cindex]);

                    Point dot = new Point(16, 16);
                    // Next(-45, 45) gives a whole-degree angle from -45 to 44.
                    float angle = random.Next(-rotationAngle, rotationAngle);


                    // Each pass translates by (16,16), rotates, draws centered at (1,1), undoes
                    // the rotation, then translates by (2,-16), so the origin moves 18 pixels
                    // right per character: for a 4-character code the centers land near x = 17,
                    // 35, 53, 71 on an 80-pixel-wide image.
                    g.TranslateTransform(dot.X, dot.Y);//移动光标到指定位置
                    g.RotateTransform(angle);
                    g.DrawString(rands[i].ToString(), f, b, 1f, 1f, sf);
                    g.RotateTransform(-angle);
                    g.TranslateTransform(2f, -dot.Y);

                }

                //生成图片！
                return map;
            }
            catch (ArgumentException)
            {
                MessageBox.Show("创建图片错误！");
                return null;
            }
        }
    }
}
