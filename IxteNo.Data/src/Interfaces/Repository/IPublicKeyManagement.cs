/*
 * Platform hook exposing one call that generates a public key.
 */
namespace IxteNo.Data.Interfaces.Repository
{
    public interface IPublicKeyManagement
    {
        void GeneratePublicKey();
    }
}
