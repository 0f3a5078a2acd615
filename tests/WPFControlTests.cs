/*
 * Checks that RotateModel and RotateJaw set the transforms of named parts of the control's 3D
 * scene. Each test maps known points through those transforms and compares the results with
 * expected positions. The STA apartment attribute is needed because WPF controls can only be built
 * on such a thread.
 */
using System.Threading;
using System.Windows.Media.Media3D;
using NUnit.Framework;
using SkullWPFControl;

namespace Tests
{
    /// <summary>
    /// The control's jobs, as a host calls them
    /// </summary>
    [Apartment(ApartmentState.STA)]
    public class WPFControlTests
    {
        private static void AssertPoint(Point3D expected, Point3D actual)
        {
            // Compares by distance within a tolerance, because the trigonometry behind a 90 degree
            // rotation leaves tiny rounding errors.
            Assert.That((actual - expected).Length, Is.LessThan(1e-9), actual.ToString());
        }

        [Test]
        public void RotateModelTurnsNodAboutXRotateAboutZTiltAboutY()
        {
            WPFControl control = new WPFControl();
            ModelVisual3D model = (ModelVisual3D)control.FindName("model");

            // Each call sets one angle alone; nod 90 sending +Y to +Z shows a turn about the X
            // axis.
            control.RotateModel(90, 0, 0);
            AssertPoint(new Point3D(0, 0, 1), model.Transform.Transform(new Point3D(0, 1, 0)));
            control.RotateModel(0, 90, 0);
            AssertPoint(new Point3D(0, 1, 0), model.Transform.Transform(new Point3D(1, 0, 0)));
            control.RotateModel(0, 0, 90);
            AssertPoint(new Point3D(1, 0, 0), model.Transform.Transform(new Point3D(0, 0, 1)));
        }

        [Test]
        public void RotateJawTurnsAboutXThroughJawCenter()
        {
            WPFControl control = new WPFControl();
            GeometryModel3D jaw = (GeometryModel3D)control.FindName("jaw");
            // This point must map to itself, so it is the pivot the jaw turns about.
            Point3D jawCenter = new Point3D(0, 0.235931460674157, 0.651620224719101);

            control.RotateJaw(90);
            AssertPoint(jawCenter, jaw.Transform.Transform(jawCenter));
            // Turning 90 degrees about X through the pivot sends a point one unit along +Y from it
            // to one unit along +Z.
            AssertPoint(jawCenter + new Vector3D(0, 0, 1), jaw.Transform.Transform(jawCenter + new Vector3D(0, 1, 0)));
        }
    }
}
