/*
 * Defines seventeen named integer codes, 0 through 16, in alphabetical order of name. Because
 * every value is written out, adding a member does not renumber the others.
 */
namespace ALTADOR
{
    public enum Actuation : int
    {
        ACT_ADJUSTABLE_OPTION = 0,
        ACT_AIR_ACTION = 1,
        ACT_CYLINDER_TUBE_MATL = 2,
        ACT_DIAPHRAGM_MATL = 3,
        ACT_FAIL_POSITION = 4,
        ACT_HANDWHEEL = 5,
        ACT_LIMIT_STOP_CLOSED = 6,
        ACT_LIMIT_STOP_OPEN = 7,
        ACT_MODEL = 8,
        ACT_MTG_POSITION = 9,
        ACT_SIZE = 10,
        ACT_SPRING_RANGE = 11,
        ACT_TRAVEL_TIME_OPTION = 12,
        ACT_TYPE = 13,
        ACT_VOLUME_TANK_MATL = 14,
        ACT_VOLUME_TANK_SIZE = 15,
        ACT_YOKE_MATL = 16
    }
}
