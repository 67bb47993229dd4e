/*
 * A Label that draws a solid border of BorderThickness pixels inside its bounds in BorderColor. It
 * then redraws its text centered in a 9-point font of its own font family, and resizing forces a
 * repaint so the border follows the new edges.
 */
using System.Drawing;
using System.Windows.Forms;
using System;

public class BorderLabel : Label
{
    public Color BorderColor { get; set; }

    public int BorderThickness { get; set; }

    public BorderLabel()
    {
        BorderColor = Color.LawnGreen; // Устанавливаем значение по умолчанию
        BorderThickness = 1; // Устанавливаем значение по умолчанию
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // Base painting goes first, so the border strips and centered text are drawn over it. The
        // strips lie inside the bounds: with Width 100 and BorderThickness 2 the right strip
        // covers x 98 to 99.
        base.OnPaint(e);

        // Рисуем границы
        using (SolidBrush borderBrush = new SolidBrush(BorderColor))
        {
            // Верхняя граница
            e.Graphics.FillRectangle(borderBrush, 0, 0, Width, BorderThickness);
            // Левая граница
            e.Graphics.FillRectangle(borderBrush, 0, 0, BorderThickness, Height);
            // Правая граница
            e.Graphics.FillRectangle(borderBrush, Width - BorderThickness, 0, BorderThickness, Height);
            // Нижняя граница
            e.Graphics.FillRectangle(borderBrush, 0, Height - BorderThickness, Width, BorderThickness);
        }

            // The text colour is fixed at LawnGreen and does not follow ForeColor or BorderColor.
            using (Font font = new Font(this.Font.FontFamily, 9.0f))
                TextRenderer.DrawText(e.Graphics, Text, font, ClientRectangle, Color.LawnGreen, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        // Forces a full repaint so the right and bottom strips move to the new edges.
        this.Invalidate(); // Перерисовать Label при изменении размера
    }
}
