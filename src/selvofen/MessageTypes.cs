/*
 * Names eight message kinds, numbered implicitly from zero (Hello) to seven.
 */
namespace selvofen;

public enum MessageTypes
{
    Hello,
    Greet,
    SumTheseNums,
    TestConnection,
    TransactionList,
    SettleTransaction,
    Quit,
    fc_pump_sale_combined
}
