/*
 * Carries a product id, spine elements with an index into them, and test instances both as an
 * array and singly, in fields whose names differ only by case.
 */
namespace ZalnoFen.Commands
{
    public class TestInstanceCommand : BaseCommand
    {
        public Model.Manifest.ExamTestInstances [] dynamicTestInstances;
        public int productId;
        public Model.Manifest.SpineElement[] spineElement;
        public int spineElementindex;
        public Model.Manifest.ExamTestInstances DynamicTestInstances;

        public TestInstanceCommand()
        {
        }
    }
}
