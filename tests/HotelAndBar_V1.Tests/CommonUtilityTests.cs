/*
 * Checks that a connection string given in plain text comes back from GetSmartConnectionString
 * unchanged.
 */
using Xunit;

namespace HotelAndBar_V1.Tests
{
    public class CommonUtilityTests
    {
        [Fact]
        public void PlainConnectionStringIsKept()
        {
            string plain = "Data Source=127.0.0.1,14330;Initial Catalog=HotelAndBar_V1;User ID=sa;Password=x";
            Assert.Equal(plain, CommonUtility.GetSmartConnectionString(plain));
        }
    }
}
