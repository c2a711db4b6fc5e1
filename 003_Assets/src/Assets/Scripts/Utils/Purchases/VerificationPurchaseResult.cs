/*
 * Carries one purchase check's result: status code, product id and file name.
 */
namespace Assets.Scripts.Utils.Purchases
{
    public class VerificationPurchaseResult
    {
        public VerificationPurchaseResult()
        {
            
        }

        /// <summary>
        /// Status defaults to 2; FileName stays null here.
        /// </summary>
        public VerificationPurchaseResult(string productId, int status = 2)
        {
            Status = status;
            ProductId = productId;
        }

        public int Status { set; get; }
        public string ProductId { set; get; }
        public string FileName { set; get; }
    }
}
