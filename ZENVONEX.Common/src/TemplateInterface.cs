/*
 * Defines a two-method interface and a class that binds an owner implementing it, calling the
 * owner's Open and then Close as soon as it is bound.
 */
namespace ZENVONEX
{
    public interface IInterface
    {
        void Open();
        void Close();
    }

    public class TemplateInterface
    {
        public enum Mode
        {
            Off,
            On
        }

        public const string DEFAULT = "default";

        protected IInterface? _owner;

        public string Name { get; private set; } = "";


        protected int Count = 0;

        public TemplateInterface() { }

        public void InitialiseWithOwner(IInterface owner)
        {
            _owner = owner;
            // The owner is stored before it is called, so _owner still refers to it after both
            // calls return.
            _owner.Open();
            _owner.Close();
        }

    }
}
