// Stand-in for PowerPoint, a host program these machines lack (no COM, no Office), and for its
// interop assemblies: only what PowerPointService.cs uses. It opens the template as an untitled
// copy in memory through the Open XML SDK and, having no window, shows that copy by writing it as a
// .pptx in the temp folder, kept current as the text changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Microsoft.Office.Core;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoFalse, msoTrue }
}

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpViewType { ppViewNormal, ppViewSlideMaster }

    public class Application
    {
        public MsoTriState Visible { get; set; }
        public Presentations Presentations { get; } = new Presentations();
        public DocumentWindow ActiveWindow { get; } = new DocumentWindow();
    }

    public class DocumentWindow
    {
        public PpViewType ViewType { get; set; }
    }

    public class Presentations
    {
        /// <summary>
        /// Always opens an untitled copy; the file itself is never written.
        /// </summary>
        public Presentation Open(string fileName, MsoTriState readOnly, MsoTriState untitled, MsoTriState withWindow)
        {
            return new Presentation(fileName);
        }
    }

    public class Presentation
    {
        private readonly MemoryStream package = new MemoryStream();
        private readonly PresentationPart part;
        private readonly string shownPath;

        internal Presentation(string fileName)
        {
            byte[] template = File.ReadAllBytes(fileName);
            package.Write(template, 0, template.Length);
            PresentationDocument document = PresentationDocument.Open(package, true);
            if (document.DocumentType != PresentationDocumentType.Presentation)
                document.ChangeDocumentType(PresentationDocumentType.Presentation);
            part = document.PresentationPart;
            shownPath = Path.Combine(Path.GetTempPath(),
                Path.GetFileNameWithoutExtension(fileName) + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".pptx");
            Show();
            Console.WriteLine(shownPath);
        }

        public List<Slide> Slides
        {
            get
            {
                return part.Presentation.SlideIdList == null ? new List<Slide>()
                    : part.Presentation.SlideIdList.Elements<P.SlideId>()
                        .Select(id => new Slide(this, (SlidePart)part.GetPartById(id.RelationshipId))).ToList();
            }
        }

        public Master SlideMaster
        {
            get
            {
                P.SlideMasterId first = part.Presentation.SlideMasterIdList.Elements<P.SlideMasterId>().First();
                return new Master(this, (SlideMasterPart)part.GetPartById(first.RelationshipId));
            }
        }

        /// <summary>
        /// Office Open XML files carry no title master.
        /// </summary>
        public MsoTriState HasTitleMaster { get { return MsoTriState.msoFalse; } }

        public Master TitleMaster
        {
            get { throw new InvalidOperationException("This presentation has no title master."); }
        }

        internal void Show()
        {
            part.OpenXmlPackage.Save();
            File.WriteAllBytes(shownPath, package.ToArray());
        }
    }

    /// <summary>
    /// A slide, layout or master: the shapes of its part's tree, in order.
    /// </summary>
    public abstract class SlideBase
    {
        internal readonly Presentation presentation;
        internal readonly OpenXmlPart part;

        internal SlideBase(Presentation presentation, OpenXmlPart part)
        {
            this.presentation = presentation;
            this.part = part;
        }

        public List<Shape> Shapes
        {
            get
            {
                return part.RootElement.GetFirstChild<P.CommonSlideData>().ShapeTree.ChildElements
                    .Where(e => !(e is P.NonVisualGroupShapeProperties || e is P.GroupShapeProperties || e is P.ExtensionListWithModification))
                    .Select(e => new Shape(presentation, e)).ToList();
            }
        }
    }

    public class Slide : SlideBase
    {
        internal Slide(Presentation presentation, SlidePart part) : base(presentation, part) { }

        /// <summary>
        /// The master of the slide's own layout.
        /// </summary>
        public Master Master { get { return new Master(presentation, ((SlidePart)part).SlideLayoutPart.SlideMasterPart); } }
    }

    public class Master : SlideBase
    {
        internal Master(Presentation presentation, SlideMasterPart part) : base(presentation, part) { }

        public List<CustomLayout> CustomLayouts
        {
            get
            {
                return ((SlideMasterPart)part).SlideMaster.SlideLayoutIdList.Elements<P.SlideLayoutId>()
                    .Select(id => new CustomLayout(presentation, (SlideLayoutPart)part.GetPartById(id.RelationshipId))).ToList();
            }
        }
    }

    public class CustomLayout : SlideBase
    {
        internal CustomLayout(Presentation presentation, SlideLayoutPart part) : base(presentation, part) { }
    }

    public class Shape
    {
        private readonly Presentation presentation;
        private readonly OpenXmlElement element;

        internal Shape(Presentation presentation, OpenXmlElement element)
        {
            this.presentation = presentation;
            this.element = element;
        }

        /// <summary>
        /// Only a plain shape has a text frame; a picture, table, connector or group has none.
        /// </summary>
        public MsoTriState HasTextFrame { get { return element is P.Shape ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }

        /// <summary>
        /// Throws, as in the host, for a shape without a text frame.
        /// </summary>
        public TextFrame TextFrame
        {
            get
            {
                P.Shape shape = element as P.Shape;
                if (shape == null)
                    throw new InvalidOperationException("This type of shape cannot have a text frame.");
                return new TextFrame(presentation, shape);
            }
        }
    }

    public class TextFrame
    {
        private readonly TextRange range;

        internal TextFrame(Presentation presentation, P.Shape shape)
        {
            range = new TextRange(presentation, shape);
        }

        public MsoTriState HasText { get { return range.Text.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }

        public TextRange TextRange { get { return range; } }
    }

    public class TextRange
    {
        private readonly Presentation presentation;
        private readonly P.Shape shape;

        internal TextRange(Presentation presentation, P.Shape shape)
        {
            this.presentation = presentation;
            this.shape = shape;
        }

        /// <summary>
        /// The shape's paragraphs joined by "\r". Assigning writes one paragraph per part, each one
        /// run, all with the formatting of the shape's first paragraph and run.
        /// </summary>
        public string Text
        {
            get
            {
                return shape.TextBody == null ? ""
                    : string.Join("\r", shape.TextBody.Elements<A.Paragraph>().Select(p => p.InnerText));
            }
            set
            {
                List<A.Paragraph> old = shape.TextBody.Elements<A.Paragraph>().ToList();
                A.ParagraphProperties paragraphFormat = old.Select(p => p.ParagraphProperties).FirstOrDefault();
                A.RunProperties runFormat = shape.TextBody.Descendants<A.Run>().Select(r => r.RunProperties).FirstOrDefault();
                old.ForEach(p => p.Remove());
                foreach (string line in value.Split('\r'))
                {
                    A.Run run = new A.Run();
                    if (runFormat != null) run.Append(runFormat.CloneNode(true));
                    run.Append(new A.Text(line));
                    A.Paragraph paragraph = new A.Paragraph();
                    if (paragraphFormat != null) paragraph.Append(paragraphFormat.CloneNode(true));
                    paragraph.Append(run);
                    shape.TextBody.Append(paragraph);
                }
                presentation.Show();
            }
        }
    }
}
