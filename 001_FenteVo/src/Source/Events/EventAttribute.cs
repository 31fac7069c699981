/*
 * String constants shared by senders and receivers: keys into Event.Attributes and event names for
 * EventDispatcher, so both sides match on the same text.
 */
namespace FenteVo.Source.Events
{
    /// <summary>
    /// Keys of Event.Attributes.
    /// </summary>
    public static class EventAttribute
    {
        public const string Model = "Model";
        public const string NewPlayerRole = "NewPlayerRole";
        public const string DeletePlayerRole = "DeletePlayerRole";
        public const string UpdatePlayerRole = "UpdatePlayerRole";
    }

    /// <summary>
    /// Event names.
    /// </summary>
    public static class Action
    {
        public const string AddPlayerRole = "AddPlayerRole";
        public const string PlayerRoleAdded = "PlayerRoleAdded";
    }
}
