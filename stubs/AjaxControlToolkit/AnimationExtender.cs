// Stand-in for the AjaxControlToolkit package, written for this project (no registry serves it here).
// Plays no animation: the target simply keeps its end state. The inner <Animations> content is parsed as text and not rendered.
namespace AjaxControlToolkit
{
    public class AnimationExtender : ExtenderControlBase
    {
        public string Animations { get; set; }

        protected override string Script()
        {
            return null;
        }
    }
}
