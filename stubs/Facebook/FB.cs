// A stand-in for the Facebook SDK's FB.Canvas.Pay, written from the calls of the Pay menu. Pay
// is a billing service: this stand-in never takes a payment and answers each request at once,
// as cancelled, with a raw text naming the product, the action and the quantity asked.
namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string RawResult { get; }

        bool Cancelled { get; }
    }

    public interface IPayResult : IResult
    {
    }

    public static class FB
    {
        public static class Canvas
        {
            public static void Pay(string product, string action, int quantity, int? quantityMin, int? quantityMax,
                                   string requestId, string pricepointId, string testCurrency,
                                   FacebookDelegate<IPayResult> callback)
            {
                string raw = $"{{\"product\":\"{product}\",\"action\":\"{action}\",\"quantity\":{quantity},\"cancelled\":true}}";
                callback?.Invoke(new PayResult { RawResult = raw, Cancelled = true });
            }
        }

        class PayResult : IPayResult
        {
            public string RawResult { get; init; }

            public bool Cancelled { get; init; }
        }
    }
}
