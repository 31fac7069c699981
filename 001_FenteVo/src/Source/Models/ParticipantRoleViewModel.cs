/*
 * A flat record of one participant's contact details and one role, with ids linking it to the role
 * and the utility; it holds data only, with no logic or change notification.
 */
namespace FenteVo.Source.Models
{
    /// <summary>
    /// A participant together with the role the participant plays in an exercise, as the
    /// participant lists and forms show it.
    /// </summary>
    public class ParticipantRoleViewModel
    {
        public int ParticipantId { get; set; }
        /// <summary>
        /// RoleId, RoleName and RoleTypeName describe a single role, so a participant with two
        /// roles needs two records.
        /// </summary>
        public int RoleId { get; set; }
        public string RoleName { get; set; }
        public string RoleTypeName { get; set; }
        public int UtilityId { get; set; }
        public string ParticipantName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
        public string AgencyName { get; set; }
        public string Organization { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string UtilityDivision { get; set; }
        public string OfficePhone { get; set; }
        public string CellPhone { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public bool IsAlternate { get; set; }
    }
}
