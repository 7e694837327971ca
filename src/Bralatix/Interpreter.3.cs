namespace Bralatix
{
    public partial class Interpreter
    {
        private void FillCmdList()
        {
        }
    }
}
