/*
 * Numeric manufacturer codes from 1 to 12; zero marks a manufacturer not yet known.
 */
namespace ZENVONEX.Domain.Product;

public enum VXProductManufacturer
{
    Undefined = 0,
    SYTEMEX = 1,
    Somfy = 2,
    HoneyWell = 3,
    Hormann = 4,
    ASSA_ABLOY = 5,
    Niko = 6,
    WINDOW_MASTER = 7,
    Renson = 8,
    CIAT = 9,
    Secuyou = 10,
    OVERKIZ = 11,
    AtlanticGroup = 12
}
