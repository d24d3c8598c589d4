/*
 * Lists the three cars that pack data names as a pack's character.
 */
namespace TelraTia.BBDrift.Common
{
    public static class CarUtilities
    {
        public enum eCars
        {
            Comet,
            Falcon,
            Rocket,
        }
    }
}
