/*
 * A wrapper that nests one GenerateKeyResult under a property of the same name.
 */
namespace IxteNo.Model.Service
{
    public class GenerateKeyInfo
    {
        public GenerateKeyResult GenerateKeyResult { get; set; }
    }
}
