using Xunit;
using Xunit.Abstractions;
namespace CzasPracyKierowcy.Tests
{
    public class Zwiad
    {
        private ITestOutputHelper o; public Zwiad(ITestOutputHelper o) { this.o = o; }
        [Theory, InlineData(500), InlineData(3333), InlineData(6000)]
        public void wypisz(double km) { foreach (var w in Pomocnik.planJednegoKierowcy(Pomocnik.nowyPdf(km))) o.WriteLine(w); }
    }
}
