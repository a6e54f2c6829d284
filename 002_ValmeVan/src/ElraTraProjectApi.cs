/*
 * Declares numeric codes for the product main type and the motion controller middle type of
 * projects.
 */
namespace ValmeVan
{
    public enum eProjProductMainId
    {
        MotorDrive = 0x10,
        IO = 0x20,
        Controller = 0x30
    }

    public enum eProjMotionControllerMiddleId
    {
        StandAlone = 0x10,
        Command = 0x20
    }
}
