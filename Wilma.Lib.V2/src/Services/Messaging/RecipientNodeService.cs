/*
 * Builds the tree of message recipients a user can choose from: a main node holding an optional
 * role-specific general node, then one node per school, each with group nodes under it. All data
 * comes from the injected recipient data service. LoadFullMainNodeAsync fetches everything at
 * once. It runs the per-school loads concurrently and merges their results into the school nodes
 * by school id, but only after every task has finished. LoadMainNodeWithGeneralData instead
 * returns school nodes with empty placeholder groups. A later PopulateSchoolNode call fills one
 * school by replacing the placeholders that have the same node type. Filled subtrees are flagged
 * as loaded through SetLoadedAsTrue.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Microsoft.AppCenter.Analytics;
using Wilma.Lib.V2.Services;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Contracts.Messaging;

namespace Wilma.Lib.V2.Services.Messaging
{
	/// <summary>
	/// Holds no state of its own besides the data service, so every call rebuilds its nodes from
	/// fresh service results.
	/// </summary>
	public class RecipientNodeService : IRecipientNodeService
	{
		/// <summary>
		/// The only source of recipient data; every fetch in this class goes through it.
		/// </summary>
		private readonly IRecipientDataService _recipientDataService;

		public RecipientNodeService(IRecipientDataService recipientDataService)
		{
			_recipientDataService = recipientDataService;
		}

		/// <summary>
		/// Returns an empty MainNode when the service gives no index records. Otherwise it builds
		/// the general node and bare school nodes first, then fills each school's groups.
		/// FillSchoolDetailsInternal finds its targets by the school RoleGuids created in the first
		/// step, so the two steps must run in this order.
		/// </summary>
		public async Task<MainNode> LoadFullMainNodeAsync(UserModel user)
		{
			// Fetch data based on 'user' and 'recipients'
			IndexRecordsView recipients = await _recipientDataService.GetRecipients(user);

			// Handle null checks for 'recipients' early
			if (recipients?.IndexRecords == null)
				return new MainNode();

			// Get general data based on user role
			MainNode mainNode = await GetMainNodeWithGeneralInternal(user, recipients);

			// Fill schools with details asynchronously
			await FillSchoolDetailsInternal(user, mainNode, recipients);

			return mainNode;
		}

		/// <summary>
		/// Lazy variant: the general node is fully loaded, but each school gets only unloaded
		/// placeholder groups (and empty class nodes for faculty). PopulateSchoolNode must be
		/// called per school before those groups have members.
		/// </summary>
		public async Task<MainNode> LoadMainNodeWithGeneralData(UserModel user)
		{
			IndexRecordsView recipients = await _recipientDataService.GetRecipients(user);
			// A null recipients result is handled inside both helpers, which then return an empty
			// MainNode and add nothing.
			MainNode mainNode = await GetMainNodeWithGeneralInternal(user, recipients);
			// The template step reuses the school nodes that GetMainNodeWithGeneralInternal just
			// created, matching them by RoleGuid.
			FillSchoolTemplateInternal(user, mainNode, recipients);
			return mainNode;
		}

		/// <summary>
		/// Fills one school node produced by the template path. Throws InvalidNodeTypeException for
		/// a non-school node and ArgumentException when its RoleGuid is empty. The user must not be
		/// null, because IsFacultyMember reads its type without a check.
		/// </summary>
		public async Task PopulateSchoolNode(UserModel user, Node schoolNode)
		{
			if (schoolNode.NodeType != RecipientNodeType.School)
				throw new InvalidNodeTypeException("Node must be of type school");

			string schoolId = schoolNode.RoleGuid;
			if (string.IsNullOrEmpty(schoolId))
				throw new ArgumentException("School id must be set", "schoolNode");

			// Only faculty templates contain StudentGroup and PrimusGroup children, so only they
			// need the class and Primus loads.
			if (IsFacultyMember(user))
			{
				// Loads run one after another here: each class node, then the Primus group, are
				// awaited in child order.
				foreach (Node child in schoolNode.Children)
				{
					// The StudentGroup child holds the class nodes created by
					// FillSchoolTemplateInternal; each one gets its students appended by class id.
					if (child.NodeType == RecipientNodeType.StudentGroup)
						foreach (Node classGroupNode in child.Children)
							await FillClassGroupChildrenNode(user, classGroupNode);
					// The placeholder PrimusGroup node is filled in place with one group per
					// search result.
					if (child.NodeType == RecipientNodeType.PrimusGroup)
						await GetPrimusCollectionInternal(user, schoolId, child);
				}
			}

			// Always returns four loaded group nodes: teachers, personnel, training coordinators
			// and workplace instructors. Empty groups are included.
			List<Node> otherGroups = await GetSchoolNodes(user, schoolId);
			// Replaces each placeholder that has the same NodeType. For example, the TeacherGroup
			// placeholder's slot now holds the loaded teacher group.
			AddOrReplaceSchoolChildrenNodes(schoolNode, otherGroups);
			// Marks the school and its entire subtree as loaded, including the class and Primus
			// nodes filled above.
			SetLoadedAsTrue(schoolNode);
		}


		/// <summary>
		/// Silently does nothing when there are no index records. Faculty get a PrimusGroup
		/// placeholder, then a StudentGroup holding one empty Class node per class record. Every
		/// user then gets four empty group placeholders that PopulateSchoolNode later swaps out by
		/// type.
		/// </summary>
		private void FillSchoolTemplateInternal(UserModel user, MainNode mainNode, IndexRecordsView recipients)
		{
			if (recipients?.IndexRecords == null)
				return;

			foreach (IndexRecordView school in recipients.IndexRecords)
			{
				// School nodes are matched by id string. The main node from
				// GetMainNodeWithGeneralInternal already holds one for each non-null record, so
				// the create branch is only a fallback.
				int schoolIndex = mainNode.Children.FindIndex(x => x.RoleGuid == school.Id.ToString());
				Node? schoolNode = null;
				if (schoolIndex != -1) // if found, use the exisitng node
					schoolNode = mainNode.Children[schoolIndex];
				else // if not found, create a new node and add it to the main node
				{
					schoolNode = new Node(school.Caption, school.Id.ToString(), RecipientNodeType.School, "", "");
					mainNode.AddChild(schoolNode);
				}

				if (IsFacultyMember(user))
				{
					// Placeholder with empty id; GetPrimusCollectionInternal fills it later
					// through PopulateSchoolNode.
					schoolNode.AddChild(new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.PrimusGroup), string.Empty, RecipientNodeType.PrimusGroup, string.Empty, string.Empty));

					Node classNode = new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.StudentGroup), string.Empty, RecipientNodeType.StudentGroup, string.Empty, string.Empty);
					// A null ClassRecords list yields an empty StudentGroup rather than an error.
					foreach (Record classGroupRecord in school.ClassRecords ?? [])
						classNode.AddChild(new Node(classGroupRecord.Caption, classGroupRecord.Id.ToString(), RecipientNodeType.Class, "", ""));
					schoolNode.AddChild(classNode);
				}

				// These four types are the same ones GetSchoolNodes returns, which is what lets
				// AddOrReplaceSchoolChildrenNodes find and replace them.
				schoolNode.AddChild(new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.TeacherGroup), string.Empty, RecipientNodeType.TeacherGroup, "", ""));
				schoolNode.AddChild(new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.PersonnelGroup), string.Empty, RecipientNodeType.PersonnelGroup, "", ""));
				schoolNode.AddChild(new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.TrainingCoordinatorGroup), string.Empty, RecipientNodeType.TrainingCoordinatorGroup, "", ""));
				schoolNode.AddChild(new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.WorkplaceInstructorGroup), string.Empty, RecipientNodeType.WorkplaceInstructorGroup, "", ""));
			}
		}

		/// <summary>
		/// Matching is by NodeType only, never by caption or id. The first child of the same type
		/// is replaced; otherwise the node is appended. Either argument being null makes this a
		/// no-op.
		/// </summary>
		private static void AddOrReplaceSchoolChildrenNodes(Node schoolNode, Node? node)
		{
			if (schoolNode == null || node == null)
				return;

			// For example, with children [PrimusGroup, StudentGroup, TeacherGroup], an incoming
			// TeacherGroup gives index 2 and replaces that child.
			int groupIndex = schoolNode.Children.FindIndex(x => x.NodeType == node.NodeType);
			if (groupIndex != -1)
				schoolNode.ReplaceChild(groupIndex, node);
			else
				schoolNode.AddChild(node);
		}

		/// <summary>
		/// List form of the overload above. A null or empty list changes nothing, and null entries
		/// are skipped. Each node replaces the first child of its type, or is appended when no
		/// child has that type.
		/// </summary>
		private static void AddOrReplaceSchoolChildrenNodes(Node? schoolNode, List<Node> nodes)
		{
			if (schoolNode == null || nodes == null || nodes.Count == 0)
				return;

			foreach (Node node in nodes)
			{
				if (node == null)
					continue;
				int nodeIndex = schoolNode.Children.FindIndex(x => x.NodeType == node.NodeType);
				if (nodeIndex != -1)
					schoolNode.ReplaceChild(nodeIndex, node);
				else
					schoolNode.AddChild(node);
			}
		}

		/// <summary>
		/// Starts every network-bound load before awaiting any of them. That is the shared school
		/// group task, plus one class-and-students task and one Primus task per school for faculty.
		/// The results are merged into mainNode only after Task.WhenAll, so no task touches the
		/// shared tree while others run. If any task faults, WhenAll rethrows and nothing is
		/// merged.
		/// </summary>
		private async Task FillSchoolDetailsInternal(UserModel user, MainNode mainNode, IndexRecordsView recipients)
		{
			if (user == null || mainNode == null || recipients?.IndexRecords == null)
				return;

			List<Task> taskSet = [];
			List<Task<SchoolCollection>> schoolStudentTasks = [];
			List<Task<PrimusCollection>> primusSearchTasks = [];

			// This task is registered in taskSet inside the helper, so the WhenAll below also
			// covers it.
			Task<List<Node>?> schoolNodesTask = GetAndAddSchoolNodesTaskToList(user, recipients, taskSet);

			// Populate faculty (school staff) and their groups
			if (IsFacultyMember(user)) // If teacher/personnel
			{
				// CRITICAL: Loop through each school and process separatly. This is faster!
				foreach (IndexRecordView school in recipients.IndexRecords)
				{
					// Null school records are skipped here and also when the school nodes were
					// built, so both lists stay aligned by id.
					if (school == null)
						continue;
					string schoolId = school.Id.ToString();					
					// Each school gets its own tasks, so separate schools load in parallel instead
					// of one after another.
					schoolStudentTasks.Add(GetSchoolCollection(user, schoolId, school));
					primusSearchTasks.Add(GetPrimusCollection(user, schoolId));
				}
			}

			taskSet.AddRange(schoolStudentTasks); // Add school tasks
			taskSet.AddRange(primusSearchTasks); // Add primus search tasks

			// After this await every task in taskSet has completed, so the later IsCompleted
			// checks pass and awaiting those tasks again just reads their results.
			await Task.WhenAll(taskSet);

			// The result holds temporary school nodes. Only their four group children are moved
			// onto the matching real school node; a school without a match is reported to
			// AppCenter Analytics instead.
			List<Node> schoolNodes = await schoolNodesTask ?? [];			
			foreach (Node schoolNode in schoolNodes.Where(x => x != null))
			{
				int schoolIndex = mainNode.Children.FindIndex(x => x.RoleGuid == schoolNode.RoleGuid);
				if (schoolIndex != -1)
					AddOrReplaceSchoolChildrenNodes(mainNode.Children[schoolIndex], schoolNode.Children);
				else
					Analytics.TrackEvent("Failed to add student list to school",
					new Dictionary<string, string>	{
						{ "SchoolId", schoolNode.RoleGuid ?? string.Empty }
					});
			}

			// We can do this here because we wait until all tasks are compleated before attaching them to the school Nodes.
			// Important not to do this before any tasks are compleated. It may cause missing nodes
			await AddClassesWithStudentsToSchool(mainNode, schoolStudentTasks);

			// Runs after AddClassesWithStudentsToSchool on purpose. Both move their group to index
			// 0, so the last move wins. A faculty school ends up ordered PrimusGroup,
			// StudentGroup, TeacherGroup, PersonnelGroup, TrainingCoordinatorGroup,
			// WorkplaceInstructorGroup.
			if (primusSearchTasks.Count != 0)
			{
				if (primusSearchTasks.All(x => x.IsCompleted))
				{
					foreach (Task<PrimusCollection> task in primusSearchTasks)
					{
						PrimusCollection primusCollection = await task;
						// A null collection is skipped. A collection whose SchoolId matches no
						// school is only logged to analytics.
						if (primusCollection == null)
							continue;
						int schoolIndex = mainNode.Children.FindIndex(x => x.RoleGuid == primusCollection.SchoolId);
						if (schoolIndex != -1)
						{
							AddOrReplaceSchoolChildrenNodes(mainNode.Children[schoolIndex], primusCollection.PrimusGroupNode);
							mainNode.Children[schoolIndex].MoveChild(primusCollection.PrimusGroupNode, 0); // Move PrimusGroup to the top(Need to be loaded early)
						}
						else
							Analytics.TrackEvent("New msg failed to add primus search list to school",
						new Dictionary<string, string> {
							{ "SchoolId", primusCollection.SchoolId ?? string.Empty }
						});
					}
				}
			}

			// Flags every school subtree as loaded, including schools whose tasks produced nothing
			// to merge.
			foreach (Node node in mainNode.Children.Where(x => x.NodeType == RecipientNodeType.School))
				SetLoadedAsTrue(node);
		}

		/// <summary>
		/// Returns an empty MainNode for a null user or missing records. The general node task is
		/// started and awaited first. School nodes are then appended in record order with no
		/// children, and the general node, if any, is inserted at index 0.
		/// </summary>
		private async Task<MainNode> GetMainNodeWithGeneralInternal(UserModel user, IndexRecordsView recipients)
		{
			if (user == null || recipients?.IndexRecords == null)
				return new MainNode();

			List<Node> schoolNodes = [];
			List<Task> taskSet = [];
			// Returns null for user types that are neither student, guardian nor faculty, and then
			// no general node is added.
			Task<Node>? generalNodeTask = GetAndAddGeneralNodeTaskToList(user, recipients, taskSet);

			// Await all async chore!
			await Task.WhenAll(taskSet);

			// Get schools (Sync part - Needs to be after tasks!)
			foreach (IndexRecordView school in recipients.IndexRecords)
			{
				if (school == null)
					continue;
				string schoolId = school.Id.ToString();
				string schoolCaption = school.Caption ?? string.Empty;
				Node schoolNode = new Node(schoolCaption, schoolId, RecipientNodeType.School, string.Empty ,string.Empty);
				schoolNodes.Add(schoolNode);
			}

			// Fill template with sorted data
			MainNode mainNode = new MainNode();
			// Adding the schools first and inserting the general node at 0 afterwards gives the
			// order general, school 1, school 2, and so on.
			mainNode.AddChild(schoolNodes); // Add all school nodes

			// The task was added to taskSet, so after WhenAll it has always completed when it is
			// not null.
			if (generalNodeTask != null && generalNodeTask.IsCompleted)
			{
				Node? genralNode = await generalNodeTask;
				if (genralNode != null)
				{
					// The general node is fully fetched up front, so its whole subtree is flagged
					// loaded.
					SetLoadedAsTrue(genralNode);
					mainNode.AddChild(0, genralNode);
				}
			}

			return mainNode;
		}

		/// <summary>
		/// Places each school's StudentGroup (classes with their students) into the school node,
		/// replacing any existing StudentGroup, and moves it to the top. Nothing happens if the
		/// list is empty or any task is still running.
		/// </summary>
		private static async Task AddClassesWithStudentsToSchool(MainNode mainNode, List<Task<SchoolCollection>> schoolStudentTasks)
		{
			if (mainNode == null || schoolStudentTasks == null || schoolStudentTasks.Count == 0)
				return;
			if (schoolStudentTasks.All(x => x.IsCompleted))
			{
				foreach (Task<SchoolCollection> task in schoolStudentTasks)
				{
					SchoolCollection schoolCollection = await task;
					if (schoolCollection == null)
						continue;
					int schoolIndex = mainNode.Children.FindIndex(x => x.RoleGuid == schoolCollection.SchoolId);
					if (schoolIndex != -1)
					{
						AddOrReplaceSchoolChildrenNodes(mainNode.Children[schoolIndex], schoolCollection.ClassGroupNode);
						// MoveChild relocates the same instance that
						// AddOrReplaceSchoolChildrenNodes just inserted, so it must be given that
						// exact node.
						mainNode.Children[schoolIndex].MoveChild(schoolCollection.ClassGroupNode, 0); // Move ClassGroup to the top(Need to be loaded early)
					}
					else
						Analytics.TrackEvent("Failed to add student list to school",
						new Dictionary<string, string> {
							{ "SchoolId", schoolCollection.SchoolId ?? string.Empty }
					});
				}
			}
		}

		/// <summary>
		/// Does nothing for a null user or node, and throws if the node is not a PrimusGroup. Each
		/// search in each of the five result lists triggers one more service call, awaited in turn.
		/// Every search becomes one named child group via AddPrimus, in the order students,
		/// teachers, personnel, training coordinators, workplace instructors.
		/// </summary>
		private async Task GetPrimusCollectionInternal(UserModel model, string schoolId, Node primusNode)
		{
			if (model == null || primusNode == null)
				return;
			if (primusNode.NodeType != RecipientNodeType.PrimusGroup)
				throw new InvalidNodeTypeException("Node must be of type primus group");

			// Load PrimusSearchGroup (Primus search)
			PrimusSearchCollection? results = await _recipientDataService.GetPrimusSearchGroups(model, schoolId);
			// No search results leaves the PrimusGroup node unchanged and empty.
			if (results == null)
				return;

			// Handle List: StudentRecords
			foreach (PrimusSearchRecord search in results.StudentRecords ?? [])
			{
				// Get a list of all Perminetly student groups (eg. underlag, HRE04028)
				List<Node> permanentStudentGroupNodes = (await _recipientDataService.GetPrimusStudents(model, schoolId, search.Id))?.StudentRecords?.Select(CreateNode)?.ToList() ?? [];
				// Add PM group node to school
				AddPrimus(search, permanentStudentGroupNodes, primusNode);
			}

			// Handle List: TeacherRecords
			foreach (PrimusSearchRecord search in results.TeacherRecords ?? [])
			{
				// Get a list of all Perminetly teacher groups (eg. personal ämnesarbetslag)
				List<Node> permanentTeacherGroupNodes = (await _recipientDataService.GetPrimusTeachers(model, schoolId, search.Id))?.TeacherRecords?.Select(CreateNode)?.ToList() ?? [];
				// Add PM group node to school
				AddPrimus(search, permanentTeacherGroupNodes, primusNode);
			}

			// Handle List: PersonnelRecords
			foreach (PrimusSearchRecord search in results.PersonnelRecords ?? [])
			{
				// Get a list of all Perminetly personnel groups (eg. personal kompgenomgång)
				List<Node> permanentPersonnelGroupNodes = (await _recipientDataService.GetPrimusPersonnel(model, schoolId, search.Id))?.PersonnelRecords?.Select(CreateNode)?.ToList() ?? [];
				// Add PM group node to school
				AddPrimus(search, permanentPersonnelGroupNodes, primusNode);
			}

			// Handle List: TrainingCoordinatorRecords
			foreach (PrimusSearchRecord search in results.TrainingCoordinatorRecords ?? [])
			{
				// Get a list of all Perminetly training groups
				List<Node> permanentTrainingGroupNodes = (await _recipientDataService.GetPrimusTrainingCoordinators(model, schoolId, search.Id))?.TrainingCoordinatorRecords?.Select(CreateNode)?.ToList() ?? [];
				// Add PM group node to school
				AddPrimus(search, permanentTrainingGroupNodes, primusNode);
			}

			// Handle List: WorkplaceInstructorRecords
			foreach (PrimusSearchRecord search in results.WorkplaceInstructorRecords ?? [])
			{
				// Get a list of all Perminetly instructor groups (eg. apl-instruktör för bygg)
				List<Node> permanentInstructortGroupNodes = (await _recipientDataService.GetPrimusWorkplaceInstructors(model, schoolId, search.Id))?.WorkplaceInstructorRecords?.Select(CreateNode)?.ToList() ?? [];
				// Add PM group node to school
				AddPrimus(search, permanentInstructortGroupNodes, primusNode);
			}
		}

		// Use to verify if user is faculty member or not
		private static bool IsFacultyMember(UserModel user)
		{
			// The user must be non-null. Only Teacher and Personnel count as faculty, and they
			// alone get class, Primus and period group data.
			return user.UserType == Enumerators.UserLevel.Teacher || user.UserType == Enumerators.UserLevel.Personnel;
		}

		/// <summary>
		/// Builds the student's general node. An own_guardian child is present only when
		/// OtherGuardians has entries, while the own_teacher child is always present, even when
		/// empty. Returns null without calling the service when either argument is null.
		/// </summary>
		private async Task<Node> GetStudentGeneralNode(UserModel model, IndexRecordsView result)
		{
			if (model == null || result == null)
				return null;

			// Get teachers
			TeacherCollection? currentTeachers = await _recipientDataService.GetOwnTeachers(model);

			Node generalNode = new Node(LocalizationHelper.GetLocalizedText("general"), []);

			// Get students guardians
			if (result.OtherGuardians?.Count > 0)
				generalNode.Children.Add(new Node(LocalizationHelper.GetLocalizedText("own_guardian"),
					result.OtherGuardians.Where(x => x != null).Select(CreateNode).ToList()));

			// A null teacher collection or null records yield an empty own_teacher group; null
			// records are filtered before conversion.
			Node ownTeachersNode = new Node(LocalizationHelper.GetLocalizedText("own_teacher"), [.. (currentTeachers?.TeacherRecords?.Where(x => x != null)?.Select(CreateNode) ?? [])]);
			generalNode.Children.Add(ownTeachersNode);
			
			return generalNode;
		}

		/// <summary>
		/// Builds the guardian's general node with exactly two children. The first is a Student
		/// group holding MyStudent or nothing; the second is my_teacher, filled from the guardian's
		/// own teachers.
		/// </summary>
		private async Task<Node> GetGuardianGeneralNode(UserModel model, IndexRecordsView result)
		{
			if (model == null || result == null)
				return null;

			// Get teachers
			TeacherCollection? ownTeachers = await _recipientDataService.GetOwnTeachers(model);
			Node studentNode = result.MyStudent != null
				? new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.Student), [CreateNode(result.MyStudent)]) // Use Student grop, a direkt child node
				: new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.Student), []); // Empty Student group, no child
			Node teachersNode = new Node(LocalizationHelper.GetLocalizedText("my_teacher"), [.. (ownTeachers?.TeacherRecords?.Where(x => x != null)?.Select(CreateNode) ?? [])]);

			return new Node(LocalizationHelper.GetLocalizedText("general"), [studentNode, teachersNode]);
		}

		/// <summary>
		/// Builds the faculty general node from past, current and future period groups. Each
		/// group's members are fetched one at a time, so the number of service calls is three plus
		/// the number of non-null groups. A period heading is added only when it has at least one
		/// group. For example, 2 past, 0 current and 1 future groups give two headings: past, then
		/// future.
		/// </summary>
		private async Task<Node> GetTeacherGeneralNode(UserModel model)
		{
			
			if (model == null)
				return null;

			Node generalNode = new Node(LocalizationHelper.GetLocalizedText("general"), new List<Node>());
			List<Node> pastGroupNodes = new List<Node>();

			// Past
			GroupRecord pastGroups = await _recipientDataService.GetGroupsPast(model);
			foreach (Periodgroup group in pastGroups?.PeriodGroups ?? new List<Periodgroup>())
			{
				if (group == null)
					continue;
				// Each period group becomes a Course node whose children are its students, each
				// student carrying their guardians.
				RecipientStudentRecords students = await _recipientDataService.GetGroupById(model, group.Id);
				pastGroupNodes.Add(CreateMergePeriodStudentNode(group, students));
			}

			if (pastGroupNodes.Any())
				generalNode.AddChild(new Node(LocalizationHelper.GetLocalizedText("MessageRecipientPastGroups"), pastGroupNodes));

			// Present
			GroupRecord presentGroups = await _recipientDataService.GetGroupsCurrent(model);
			List<Node> currentGroupNodes = new List<Node>();
			foreach (Periodgroup group in presentGroups?.PeriodGroups ?? new List<Periodgroup>())
			{
				if (group == null)
					continue;
				RecipientStudentRecords? students = await _recipientDataService.GetGroupById(model, group.Id);
				currentGroupNodes.Add(CreateMergePeriodStudentNode(group, students));
			}
			if (currentGroupNodes.Any())
				generalNode.AddChild(new Node(LocalizationHelper.GetLocalizedText("MessageRecipientPresentGroups"), currentGroupNodes));

			// Future
			GroupRecord futureGroups = await _recipientDataService.GetGroupsFuture(model);
			List<Node> futureGroupsNodes = new List<Node>();
			foreach (Periodgroup group in futureGroups?.PeriodGroups ?? new List<Periodgroup>())
			{
				if (group == null)
					continue;
				RecipientStudentRecords x = await _recipientDataService.GetGroupById(model, group.Id);
				futureGroupsNodes.Add(CreateMergePeriodStudentNode(group, x));
			}
			if (futureGroupsNodes.Any())
				generalNode.AddChild(new Node(LocalizationHelper.GetLocalizedText("MessageRecipientFutureGroups"), futureGroupsNodes));

			return generalNode;
		}

		/// <summary>
		/// Registers the school group task in the caller's list so one WhenAll awaits it. On
		/// missing input it returns an already finished empty list and adds nothing to the list.
		/// </summary>
		private Task<List<Node>?> GetAndAddSchoolNodesTaskToList(UserModel user, IndexRecordsView result, List<Task> tasks)
		{
			if (user == null || result?.IndexRecords == null || tasks == null)
				return Task.FromResult<List<Node>?> (new List<Node>());
			
			// Null records are dropped, and each school is reduced to a caption and id pair; a
			// null caption becomes an empty string.
			Task<List<Node>?> schoolTask = GetGeneralSchoolRecipients(user, [..result.IndexRecords.Where(x => x != null).Select(x => (x.Caption ?? string.Empty, x.Id.ToString()))]);
			tasks.Add(schoolTask);
			return schoolTask;
		}

		/// <summary>
		/// Returns a StudentGroup for one school, with one Class node per class record. Each class
		/// is filled with its students one after another. Even with no class records an empty
		/// StudentGroup is returned, so the school still receives the group.
		/// </summary>
		private async Task<SchoolCollection> GetSchoolCollection(UserModel model, string schoolId, IndexRecordView? school)
		{
			if (school?.ClassRecords == null)
				return new SchoolCollection(schoolId, new Node(LocalizationHelper.GetLocalizedText("students"), string.Empty, RecipientNodeType.StudentGroup, string.Empty, string.Empty));

			// Create student group node
			Node studentGroupNode = new Node(LocalizationHelper.GetLocalizedText("students"), string.Empty, RecipientNodeType.StudentGroup, string.Empty, string.Empty);

			// Get all classes and students nodes
			foreach (Record classGroupRecord in school.ClassRecords)
			{
				// Create class node
				if (classGroupRecord == null)
					continue;
				Node classNode = new Node(classGroupRecord.Caption ?? string.Empty, classGroupRecord.Id.ToString(), RecipientNodeType.Class, "", "");

				// Populate class node with child nodes (teachers/students/guardians)
				await FillClassGroupChildrenNode(model, classNode);

				// Add class node to student group node
				studentGroupNode.AddChild(classNode);
			}
			// Replaced into the school later by NodeType, so the "students" caption here overrides
			// the caption of any StudentGroup it replaces.
			return new SchoolCollection(schoolId, studentGroupNode);
		}

		/// <summary>
		/// Requires a Class node and throws otherwise; a null user or node is a no-op. Student
		/// nodes are appended to the existing children, each one carrying its guardians.
		/// </summary>
		private async Task FillClassGroupChildrenNode(UserModel model, Node? classGroupNode)
		{
			if (model == null || classGroupNode == null) return;
			if (classGroupNode.NodeType != RecipientNodeType.Class)
				throw new InvalidNodeTypeException("Node must be of type class");
			// The class is looked up by the node's RoleGuid, which holds the class record id set
			// when the node was created.
			RecipientStudentRecords? classGroupRecord = await _recipientDataService.GetRecipientClassById(model, classGroupNode.RoleGuid);
			List<Node> childNodes = classGroupRecord?.StudentRecords?.Where(x => x != null)?.Select(CreateNode)?.ToList() ?? [];			
			classGroupNode.AddChild(childNodes);
		}

		/// <summary>
		/// Processes schools one by one; each school's four group fetches run concurrently inside
		/// GetSchoolNodes. The returned school nodes exist only to carry their group children to
		/// the real school nodes.
		/// </summary>
		private async Task<List<Node>?> GetGeneralSchoolRecipients(UserModel model, List<(string Caption, string Value)> schoolTuples)
		{
			if (schoolTuples == null)
				schoolTuples = new();

			List<Node> schoolNodes = new List<Node>();
			foreach ((string Caption, string Value) school in schoolTuples)
			{
				List<Node>? schoolNode = await GetSchoolNodes(model, school.Value);
				Node node = new Node(school.Caption ?? string.Empty, school.Value, RecipientNodeType.School, string.Empty, string.Empty, false, schoolNode ?? new List<Node>());
				
				schoolNodes.Add(node);
			}
			return schoolNodes;
		}

		/// <summary>
		/// Returns the four group nodes in fixed order: teachers, personnel, training coordinators,
		/// workplace instructors. All four are flagged loaded. A null user or blank school id gives
		/// an empty list instead.
		/// </summary>
		private async Task<List<Node>> GetSchoolNodes(UserModel model, string schoolId)
		{
			if (model == null || string.IsNullOrWhiteSpace(schoolId))
				return new List<Node>();

			// Preload tasks
			var teachersTask = _recipientDataService.GetTeachersBySchoolId(model, schoolId);
			var personnelTask = _recipientDataService.GetPersonnelBySchoolId(model, schoolId);
			var trainingCoordinatorTask = _recipientDataService.GetTrainingCoordinatorsBySchoolId(model, schoolId);
			var workplaceInstructorTask = _recipientDataService.GetWorkplaceInstructorsBySchoolId(model, schoolId);

			// Await multiple tasks
			await Task.WhenAll(teachersTask, personnelTask, trainingCoordinatorTask, workplaceInstructorTask);

			// Get results
			TeacherCollection? teachers = await teachersTask;
			PersonnelRecordsView? personnel = await personnelTask;
			RecipientTrainingCoordinatorRecords? trainingCoordinator = await trainingCoordinatorTask;
			RecipientWorkplaceInstructorRecords? workplaceInstructor = await workplaceInstructorTask;

			// Create group nodes
			Node teacherGroupNode = new Node(
				LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.TeacherGroup),
				RecipientNodeType.TeacherGroup,
				teachers?.TeacherRecords?.Where(x => x != null)?.Select(CreateNode)?.ToList() ?? new List<Node>());

			Node personnelGroupNode = new Node(
				LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.PersonnelGroup),
				RecipientNodeType.PersonnelGroup,
				personnel?.PersonnelRecords?.Where(x => x != null)?.Select(CreateNode)?.ToList() ?? new List<Node>());

			Node trainingCoordinatorNode = new Node(
				LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.TrainingCoordinatorGroup),
				RecipientNodeType.TrainingCoordinatorGroup,
				trainingCoordinator?.TrainingCoordinatorRecords?.Where(x => x != null)?.Select(CreateNode)?.ToList() ?? new List<Node>());

			Node workplaceInstructorNode = new Node(
				LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.WorkplaceInstructorGroup),
				RecipientNodeType.WorkplaceInstructorGroup,
				workplaceInstructor?.WorkplaceInstructorRecords?.Where(x => x != null)?.Select(CreateNode)?.ToList() ?? new List<Node>());

			SetLoadedAsTrue(teacherGroupNode);
			SetLoadedAsTrue(personnelGroupNode);
			SetLoadedAsTrue(trainingCoordinatorNode);
			SetLoadedAsTrue(workplaceInstructorNode);
			// Every group is returned even when empty, which means every placeholder of these four
			// types is replaced.
			return new List<Node>(4) { teacherGroupNode, personnelGroupNode, trainingCoordinatorNode, workplaceInstructorNode };
		}

		/// <summary>
		/// Picks the general node builder from the user type and adds its task to the caller's
		/// list. Other user types get null and add nothing.
		/// </summary>
		private Task<Node>? GetAndAddGeneralNodeTaskToList(UserModel user, IndexRecordsView result, List<Task> taskList)
		{
			if (user == null || result == null || taskList == null)
				return null;
			Task<Node>? generalNodeTask = null;
			if (user.UserType == Enumerators.UserLevel.Student)
			{
				generalNodeTask = GetStudentGeneralNode(user, result);
				taskList.Add(generalNodeTask);
			}
			else if (user.UserType == Enumerators.UserLevel.Guardian)
			{
				generalNodeTask = GetGuardianGeneralNode(user, result);
				taskList.Add(generalNodeTask);
			}
			else if (IsFacultyMember(user))
			{
				generalNodeTask = GetTeacherGeneralNode(user);
				taskList.Add(generalNodeTask);
			}
			return generalNodeTask;
		}

		/// <summary>
		/// Recursive, depth first. It expects a non-null node whose children are also non-null.
		/// </summary>
		private static void SetLoadedAsTrue(Node node)
		{
			node.IsLoaded = true;
			if (node.HasChildren)
				node.Children.ForEach(SetLoadedAsTrue);
		}

		/// <summary>
		/// Builds a Course node for a period group, carrying its id and gradebook name. Students
		/// become children and their guardians grandchildren. Nothing here is flagged loaded; the
		/// general node is marked later as a whole.
		/// </summary>
		private static Node CreateMergePeriodStudentNode(Periodgroup periodGroup, RecipientStudentRecords? studentsInGroup)
		{
			Node group = new Node(periodGroup.FullCaption, periodGroup.Id, RecipientNodeType.Course, periodGroup.GradebookName, string.Empty);
			group.AddChild(
				[.. (studentsInGroup?.StudentRecords ?? new List<RecordView>())
				.Select(student => new Node(
					student.Label,
					student.RoleGuid,
					student.RoleType.ToRecipientNodeType(),
					student.ExtraInfo,
					student.NameAbbreviation,
					student.AllowSendingMessage,
					[.. (student.GuardianRecords ?? new List<RecordView>())
					.Select(guardian => new Node(
						guardian.Label,
						guardian.RoleGuid,
						guardian.RoleType.ToRecipientNodeType(),
						guardian.ExtraInfo,
						guardian.NameAbbreviation,
						guardian.AllowSendingMessage
					))]
				))]
			);
			return group;
		}

		/// <summary>
		/// Returns null for null input; callers filter nulls. Builds a leaf node without children
		/// and does not set the loaded flag.
		/// </summary>
		private static Node? CreateNode(WorkplaceInstructorRecord? workplaceInstructorRecord)
		{
			if (workplaceInstructorRecord == null)
				return null;
			return new Node(workplaceInstructorRecord.Label, workplaceInstructorRecord.RoleGuid, workplaceInstructorRecord.RoleType.ToRecipientNodeType(), workplaceInstructorRecord.ExtraInfo, workplaceInstructorRecord.NameAbbreviation, workplaceInstructorRecord.AllowSendingMessage);
		}



		/// <summary>
		/// Returns null for null input. Guardians, when present, become children of the record's
		/// node, and null guardian entries are skipped. The new subtree is flagged loaded before it
		/// is returned.
		/// </summary>
		private static Node? CreateNode(RecordView? record)
		{
			if (record == null)
				return null;
			Node node = new Node(record.Label, record.RoleGuid, record.RoleType.ToRecipientNodeType(), record.ExtraInfo, record.NameAbbreviation, record.AllowSendingMessage);
			if (record.GuardianRecords?.Any() == true)
				node.AddChild([.. record.GuardianRecords.Where(x => x != null).Select((guardian) => new Node(guardian.Label, guardian.RoleGuid, guardian.RoleType.ToRecipientNodeType(), guardian.ExtraInfo, guardian.NameAbbreviation, guardian.AllowSendingMessage))]);
			SetLoadedAsTrue(node);
			return node;
		}

		/// <summary>
		/// Always returns a collection tagged with the school id, even for bad input. Then the
		/// PrimusGroup is empty, and a null id becomes an empty string through the interpolation.
		/// </summary>
		private async Task<PrimusCollection> GetPrimusCollection(UserModel model, string schoolId)
		{
			if (model == null || string.IsNullOrWhiteSpace(schoolId))
			{
				Node nullNode = new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.PrimusGroup), RecipientNodeType.PrimusGroup, null);
				return new PrimusCollection($"{schoolId}", nullNode);
			}

			Node primusNode = new Node(LocalizationHelper.GetLocalizedRecipientNode(RecipientNodeType.PrimusGroup), RecipientNodeType.PrimusGroup, null);
			await GetPrimusCollectionInternal(model, schoolId, primusNode);
			return new PrimusCollection(schoolId, primusNode);
		}

		/// <summary>
		/// Wraps one search's members in a group captioned by the search (empty if null) with the
		/// search id, then appends it to the given node. An empty member list still creates an
		/// empty group; null members are dropped.
		/// </summary>
		internal static void AddPrimus(PrimusSearchRecord search, List<Node> nodes, Node node)
		{
			if (search == null || nodes == null || node == null)
				return;

			Node group = new Node(search.Caption ?? string.Empty, search.Id);
			group.AddChild([.. nodes.Where(x => x != null)]);
			node.AddChild(group);
		}
	}
}
