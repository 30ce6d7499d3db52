using SQLite;

namespace IxteNo.Model.NordaVanEntity
{
    public class NordaVan : NordaVanBiometric
    {
        [PrimaryKey, AutoIncrement]
        public virtual int Id { get; set; }
        public virtual string UserId { get; set; }
        public virtual string ProcessId { get; set; }
        public virtual string LivenessId { get; set; }
        public virtual string ReferenceId { get; set; }
        public virtual bool CanSign { get; set; }

        public virtual string XNordavanKey { get; set; }
        public virtual string XNordavanSecret { get; set; }
        public virtual string NordavanAuthPublicKey { get; set; }
        public virtual string NordavanAuthLivenessToken { get; set; }
        public virtual string NordavanServerAuthUrl { get; set; }
    }

    /// <summary>
    /// Holds the biometric id of the NordaVan record; a class may not declare a member named as itself (CS0542), so NordaVan inherits it
    /// </summary>
    public class NordaVanBiometric
    {
        public virtual string NordaVan { get; set; }
    }
}
