/*
 * Two ways a server can be selected; QR is 0, the default.
 */
namespace Wilma.Lib.V2.Utils;

public enum SelectedWilmaServerType {
    QR,
    Manual
}
