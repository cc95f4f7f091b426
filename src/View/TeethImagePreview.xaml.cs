/*
 * Shows an image taken from another control in a window and lets the user drag it across a canvas
 * with the left mouse button, switching between grab and grabbing cursors. Mouse-down stores the
 * element's canvas offset and pointer position and captures the mouse, move adds pointer deltas to
 * that offset, and mouse-up releases capture. The three handlers share the drag fields, so
 * mouse-down must come first.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Cursor = System.Windows.Input.Cursor;

namespace DentistAppointment.View {
    /// <summary>
    /// Логика взаимодействия для TeethImagePreview.xaml
    /// </summary>
    public partial class TeethImagePreview : Window {
        public TeethImagePreview() {
            InitializeComponent();
        }
        string imagePath;
        BitmapImage image;
        public TeethImagePreview(System.Windows.Controls.Image imageOrder) {
           
            InitializeComponent();
            _canvas.Cursor = LoadCursorFromResource("/DentistAppointment;component/Resources/Cursors/grab.cur");
            imgCheckOrderImage.Cursor = LoadCursorFromResource("/DentistAppointment;component/Resources/Cursors/grab.cur");
            // The window displays the same image source object the caller's control holds.
            imgCheckOrderImage.Source = imageOrder.Source;
        }

        private void btnYes_Click(object sender, RoutedEventArgs e) {
            // Setting the dialog result reports acceptance to the code that opened the window.
            this.DialogResult = true;
            this.Close();
        }
        //для перетаскивания
        bool captured = false;
        /// <summary>
        /// x_shape and y_shape track the dragged element's left and top offsets on the canvas;
        /// x_canvas and y_canvas hold the last pointer position in canvas coordinates.
        /// </summary>
        double x_shape = 0;
        double x_canvas = 0;
        double y_shape = 0;
        double y_canvas = 0;

        UIElement source;
        bool _isRectDragInProg;
        private void imgCheckOrderImage_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            //отпустили мышку
            Mouse.Capture(null);
            // With this flag cleared, MouseMove ignores further motion until the next press.
            captured = false; //отпустили мышку
            Mouse.SetCursor(LoadCursorFromResource("/DentistAppointment;component/Resources/Cursors/grab.cur"));
            _canvas.Cursor = LoadCursorFromResource("/DentistAppointment;component/Resources/Cursors/grab.cur");
            imgCheckOrderImage.Cursor = LoadCursorFromResource("/DentistAppointment;component/Resources/Cursors/grab.cur");
        }

        private void imgCheckOrderImage_MouseMove(object sender, MouseEventArgs e) {
            if (captured) {
                double x = e.GetPosition(_canvas).X;
                double y = e.GetPosition(_canvas).Y;
                // For example, with the element at 10 and the pointer moving from 100 to 130, the
                // left offset becomes 40, and 130 becomes the base for the next delta.
                x_shape += x - x_canvas;
                Canvas.SetLeft(source, x_shape);
                x_canvas = x;

                y_shape += y - y_canvas;
                Canvas.SetTop(source, y_shape);
                y_canvas = y;
            }
        }
        /// <summary>
        /// The converter turns the pack resource path into a cursor; the cast yields null if the
        /// result is not a Cursor.
        /// </summary>
        public static Cursor LoadCursorFromResource(string resourceName) {
            var cursorConverter = new CursorConverter();
            return cursorConverter.ConvertFrom(resourceName) as Cursor;
        }
        /// <summary>
        /// нажали на мышку - записываем координаты
        /// </summary>
        private void imgCheckOrderImage_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {

            Mouse.SetCursor(LoadCursorFromResource("/DentistAppointment;component/Resources/Cursors/grabbing.cur"));
            _canvas.Cursor = LoadCursorFromResource("/DentistAppointment;component/Resources/Cursors/grabbing.cur");
            imgCheckOrderImage.Cursor = LoadCursorFromResource("/DentistAppointment;component/Resources/Cursors/grabbing.cur");

            source = (UIElement)sender;
            // Capture keeps move and release events coming to this element even when the pointer
            // leaves it.
            Mouse.Capture(source); //захват мыши
            captured = true;//нажали на мышь
            x_shape = Canvas.GetLeft(source);
            x_canvas = e.GetPosition(_canvas).X;
            y_shape = Canvas.GetTop(source);
            y_canvas = e.GetPosition(_canvas).Y;
            e.Handled = true;
        }
    }
}
