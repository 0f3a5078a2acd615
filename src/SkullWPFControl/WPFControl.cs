/*
 * Rotates a 3D skull declared in the control's XAML, turning the whole model by three angles
 * combined into one matrix and the lower jaw alone about a fixed pivot. Each call builds a new
 * transform and replaces the old one, so angles are absolute rather than added to earlier calls.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace SkullWPFControl
{
    /// <summary>
    /// Interaction logic for SkullWPFControl.xaml
    /// </summary>
    public partial class WPFControl : UserControl
    {
        /// <summary>
        /// Pivot of the jaw in model coordinates; the jaw turns about the X axis through this
        /// point.
        /// </summary>
        private Point3D jawCenter = new Point3D(0, 0.235931460674157, 0.651620224719101);

        /// <summary>
        /// Constructor
        /// </summary>
        public WPFControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Function to rotate the whole model
        /// </summary>
        public void RotateModel(double Nod, double Rotate, double Tilt)
        {
            // Tilt is passed second, so it turns about the Y axis and Rotate about the Z axis.
            Matrix3D matrix = CalculateMatrix(Nod, Tilt, Rotate);

            MatrixTransform3D matrixTransform3D = new MatrixTransform3D(matrix);
            Transform3DGroup myTransforms = new Transform3DGroup();

            myTransforms.Children.Add(matrixTransform3D);
            model.Transform = myTransforms;
        }

        /// <summary>
        /// Function to rotate lower jaw with manual driving
        /// </summary>
        public void RotateJaw(double Jaw)
        {
            Transform3DGroup myTransforms = new Transform3DGroup();
            AxisAngleRotation3D axisAngleRotation3dJaw = new AxisAngleRotation3D (new Vector3D(1,0,0), Jaw);
            RotateTransform3D myRotateTransform = new RotateTransform3D(axisAngleRotation3dJaw, jawCenter);
            myTransforms.Children.Add(myRotateTransform);

            jaw.Transform = myTransforms;

        }

        private Matrix3D CalculateMatrix(double x, double y, double z)
        {
            Matrix3D matrix = new Matrix3D();
            // Each Rotate appends, so X applies first, then Y, then Z; angles are in degrees.
            matrix.Rotate(new Quaternion(new Vector3D(1, 0, 0), x));
            matrix.Rotate(new Quaternion(new Vector3D(0, 1, 0), y));
            matrix.Rotate(new Quaternion(new Vector3D(0, 0, 1), z));
            return matrix;
        }
        
    }
}
