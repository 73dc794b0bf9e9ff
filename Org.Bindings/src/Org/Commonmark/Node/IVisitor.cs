/*
 * Binds commonmark's Visitor interface: 23 Visit overloads, one per node type, each mapped to the
 * Java method visit with its own JNI signature. commonmark nodes call the matching overload from
 * their accept method, so a tree walk is node.Accept(visitor) and the node's runtime type picks
 * the Visit that runs. A C# implementation must supply all 23 overloads and derive from
 * Java.Lang.Object, since Accept casts the visitor to reach its handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {

	[Register ("org/commonmark/node/Visitor", "", "Org.Commonmark.Node.IVisitorInvoker")]
	public partial interface IVisitor : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Overloads differ only in parameter type and C# picks one at compile time from the
		/// argument's static type, so Visit on a Node-typed variable does not compile without a
		/// cast; going through Accept lets the node choose instead.
		/// </summary>
		[Register ("visit", "(Lorg/commonmark/node/BlockQuote;)V", "GetVisit_Lorg_commonmark_node_BlockQuote_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.BlockQuote? p0);

		[Register ("visit", "(Lorg/commonmark/node/BulletList;)V", "GetVisit_Lorg_commonmark_node_BulletList_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.BulletList? p0);

		[Register ("visit", "(Lorg/commonmark/node/Code;)V", "GetVisit_Lorg_commonmark_node_Code_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.Code? p0);

		/// <summary>
		/// CustomBlock and CustomNode receive node types that extensions add, since this interface
		/// has no overload per extension node.
		/// </summary>
		[Register ("visit", "(Lorg/commonmark/node/CustomBlock;)V", "GetVisit_Lorg_commonmark_node_CustomBlock_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.CustomBlock? p0);

		[Register ("visit", "(Lorg/commonmark/node/CustomNode;)V", "GetVisit_Lorg_commonmark_node_CustomNode_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.CustomNode? p0);

		/// <summary>
		/// Document is the root node type, so its overload is the entry point when a whole parsed
		/// tree is accepted.
		/// </summary>
		[Register ("visit", "(Lorg/commonmark/node/Document;)V", "GetVisit_Lorg_commonmark_node_Document_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.Document? p0);

		[Register ("visit", "(Lorg/commonmark/node/Emphasis;)V", "GetVisit_Lorg_commonmark_node_Emphasis_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.Emphasis? p0);

		/// <summary>
		/// FencedCodeBlock and Heading are the bound classes whose Accept forwards to Java accept,
		/// which in turn calls these overloads.
		/// </summary>
		[Register ("visit", "(Lorg/commonmark/node/FencedCodeBlock;)V", "GetVisit_Lorg_commonmark_node_FencedCodeBlock_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.FencedCodeBlock? p0);

		[Register ("visit", "(Lorg/commonmark/node/HardLineBreak;)V", "GetVisit_Lorg_commonmark_node_HardLineBreak_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.HardLineBreak? p0);

		[Register ("visit", "(Lorg/commonmark/node/Heading;)V", "GetVisit_Lorg_commonmark_node_Heading_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.Heading? p0);

		[Register ("visit", "(Lorg/commonmark/node/HtmlBlock;)V", "GetVisit_Lorg_commonmark_node_HtmlBlock_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.HtmlBlock? p0);

		[Register ("visit", "(Lorg/commonmark/node/HtmlInline;)V", "GetVisit_Lorg_commonmark_node_HtmlInline_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.HtmlInline? p0);

		[Register ("visit", "(Lorg/commonmark/node/Image;)V", "GetVisit_Lorg_commonmark_node_Image_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.Image? p0);

		/// <summary>
		/// IndentedCodeBlock and FencedCodeBlock are separate overloads, so code that handles code
		/// blocks needs both.
		/// </summary>
		[Register ("visit", "(Lorg/commonmark/node/IndentedCodeBlock;)V", "GetVisit_Lorg_commonmark_node_IndentedCodeBlock_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.IndentedCodeBlock? p0);

		[Register ("visit", "(Lorg/commonmark/node/Link;)V", "GetVisit_Lorg_commonmark_node_Link_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.Link? p0);

		[Register ("visit", "(Lorg/commonmark/node/LinkReferenceDefinition;)V", "GetVisit_Lorg_commonmark_node_LinkReferenceDefinition_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.LinkReferenceDefinition? p0);

		[Register ("visit", "(Lorg/commonmark/node/ListItem;)V", "GetVisit_Lorg_commonmark_node_ListItem_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.ListItem? p0);

		[Register ("visit", "(Lorg/commonmark/node/OrderedList;)V", "GetVisit_Lorg_commonmark_node_OrderedList_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.OrderedList? p0);

		[Register ("visit", "(Lorg/commonmark/node/Paragraph;)V", "GetVisit_Lorg_commonmark_node_Paragraph_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.Paragraph? p0);

		/// <summary>
		/// SoftLineBreak and HardLineBreak are separate overloads; handling line breaks means
		/// implementing both.
		/// </summary>
		[Register ("visit", "(Lorg/commonmark/node/SoftLineBreak;)V", "GetVisit_Lorg_commonmark_node_SoftLineBreak_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.SoftLineBreak? p0);

		[Register ("visit", "(Lorg/commonmark/node/StrongEmphasis;)V", "GetVisit_Lorg_commonmark_node_StrongEmphasis_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.StrongEmphasis? p0);

		[Register ("visit", "(Lorg/commonmark/node/Text;)V", "GetVisit_Lorg_commonmark_node_Text_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.Text? p0);

		/// <summary>
		/// ThematicBreak is the last of the 23; the overloads follow the alphabetical order of node
		/// type names.
		/// </summary>
		[Register ("visit", "(Lorg/commonmark/node/ThematicBreak;)V", "GetVisit_Lorg_commonmark_node_ThematicBreak_Handler:Org.Commonmark.Node.IVisitorInvoker, Android.Markwon")]
		void Visit (global::Org.Commonmark.Node.ThematicBreak? p0);
	}
}
