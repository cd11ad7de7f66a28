// Stand-in for the app store's billing: every purchase answers unpaid; only a test's own call may
// switch it to paid.
public static class AppStoreBilling
{
    private static bool paysForTest;

    public static void SetPaidForTest(bool paid) => paysForTest = paid;

    public static bool Purchase(string productId)
    {
        System.Console.WriteLine("Billing: purchase of " + productId + (paysForTest ? " paid" : " unpaid"));
        return paysForTest;
    }
}
