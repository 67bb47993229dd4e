using System.Windows.Forms;
using System.Drawing;

namespace UPAN_WIN
{
    /// <summary>
    /// Borderless blue window. With no border there is no title bar or close box, so the mouse
    /// cannot move or close it.
    /// </summary>
    public class CustomForm : Form
    {
        public CustomForm()
        {
            // Убираем стандартную рамку и делаем форму без границ
            this.FormBorderStyle = FormBorderStyle.None;

            // Задаем синий фон
            this.BackColor = Color.Blue;

            // Устанавливаем начальные параметры формы
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(400, 300);
        }

        /// <summary>
        /// The fill comes before base.OnPaint so that Paint handlers draw over the blue background.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Заливаем форму синим цветом
            e.Graphics.Clear(this.BackColor);

            base.OnPaint(e);
        }
    }
}
