/*
 * A Node named MainNode with an empty role GUID, so never a recipient.
 */
namespace Wilma.Lib.V2.Models.Messaging.V2;

public record MainNode : Node
{
	public MainNode() : base("MainNode") { }
	public MainNode(List<Node> children) : base("MainNode", children) { }
}
