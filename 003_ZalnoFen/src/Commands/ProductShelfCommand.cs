/*
 * Carries a product id; offline starts true unless the caller clears it.
 */
namespace ZalnoFen.Commands
{
    public class ProductShelfCommand : BaseCommand
    {
        public int id;
        public bool offline = true;
        public ProductShelfCommand() { }
    }
}
