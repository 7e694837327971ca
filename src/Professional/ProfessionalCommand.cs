/*
 * Holds a command string with a sync flag; the single-argument constructor leaves sync false.
 */
namespace Professional
{
    public class ProfessionalCommand
    {
        public string cmd = string.Empty;
        public bool sync = false;

        public ProfessionalCommand(string parCmd)
        {
            cmd = parCmd;
            sync = false;
        }

        public ProfessionalCommand(string parCmd, bool parSync)
        {
            cmd = parCmd;
            sync = parSync;
        }
    }
}
