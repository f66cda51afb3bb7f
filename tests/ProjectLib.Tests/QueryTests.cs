/*
 * Checks the task query and the owner lookups against a small model that is built again for each
 * test. The model has two projects and two labels, three tasks under the first project (one of
 * them in an archived milestone) and one task under the second. The query helper sends parameters
 * through TaskByProjectQuery. The theory turns a "key=value;..." string into one
 * TaskQueryParameter limited to the first project, so each row's expected names follow from the
 * constructor's ratings, due offsets, completion flags and labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProjectLib;
using ProjectQueries;
using Xunit;
using Label = ProjectLib.Label;
using Task = ProjectLib.Task;

namespace ProjectLib.Tests
{
    public class QueryTests
    {
        private readonly ProjectManager _manager = new ProjectManager();
        private readonly Project _first, _second;
        private readonly Milestone _open, _archived;
        /// <summary>
        /// Ratings and due offsets in days are: Alpha 5 and -5, Beta -3 and +5, Gamma 50 and -1,
        /// Delta 0 and 0. Only Alpha is completed.
        /// </summary>
        private readonly Task _alpha, _beta, _gamma, _delta;
        private readonly Label _urgent, _later;

        public QueryTests()
        {
            User u = _manager.AddUser("Smith", "Ann");
            _urgent = _manager.AddLabel("Urgent");
            _later = _manager.AddLabel("Later");
            _first = _manager.AddProject("First", u);
            _open = _first.AddMilestone("Open", DateTime.Today);
            _archived = _first.AddMilestone("Old", DateTime.Today);
            _archived.Archived = true;
            _alpha = task(_open, "Alpha", "AB-1", 5, -5);
            _alpha.Completed = true;
            _alpha.AddLabel(_urgent);
            _beta = task(_open, "Beta", "CD-2", -3, 5);
            // Gamma sits in the archived milestone but is still expected in the unfiltered row, so
            // an archived milestone does not hide its tasks from this query.
            _gamma = task(_archived, "Gamma", "", 50, -1);
            _gamma.AddLabel(_later);
            _second = _manager.AddProject("Second", u);
            _delta = task(_second.AddMilestone("M", DateTime.Today), "Delta", "", 0, 0);
        }

        /// <summary>
        /// Each task gets a new owner, and its due date is an offset from today so the date rows
        /// hold on any day the tests run.
        /// </summary>
        private static Task task(Milestone m, string name, string key, int rating, int dueInDays)
        {
            Task t = m.AddTask(name, new User());
            t.Key = key;
            t.Rating = rating;
            t.Due = DateTime.Today.AddDays(dueInDays);
            return t;
        }

        private List<Task> query(params TaskQueryParameter[] parameters)
        {
            IProjectQuery<Task, TaskQueryParameter> q = new TaskByProjectQuery();
            return q.Query(_manager, parameters.ToList());
        }

        // options as "key=value;..."; a date option's value is a number of days from today
        [Theory]
        [InlineData("", "Alpha Beta Gamma")]
        [InlineData("completed=true", "Alpha")]
        [InlineData("completed=false", "Beta Gamma")]
        [InlineData("taskname=ALP", "Alpha")]
        [InlineData("key=cd", "Beta")]
        [InlineData("due_begin=-2;due_end=5", "Beta Gamma")]
        [InlineData("due_end=0", "Alpha Gamma")]
        [InlineData("completed_begin=0;completed_end=0", "Alpha")]
        [InlineData("completed_begin=1", "")]
        [InlineData("created_begin=0;created_end=0", "Alpha Beta Gamma")]
        [InlineData("created_end=-1", "")]
        [InlineData("rating_high=5;rating_low=-3", "Alpha Beta")]
        [InlineData("rating_low=6", "Gamma")]
        [InlineData("labels=Urgent Later", "Alpha Gamma")]
        [InlineData("completed=false;labels=Urgent", "")]
        public void EachOptionNarrowsTheTasksOfTheGivenProjects(string options, string expected)
        {
            TaskQueryParameter p = new TaskQueryParameter();
            p.Projects.Add(_first);
            foreach (string option in options.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = option.Split('=');
                // Date options become today plus the given number of days, in short date form. For
                // example "due_end=0" passes today and matches Alpha (-5) and Gamma (-1) but not
                // Beta (+5). Rating bounds include their ends, so "rating_high=5;rating_low=-3"
                // keeps both Alpha and Beta.
                if (kv[0] == "labels")
                    p.Labels = labels(kv[1]);
                else if (kv[0].EndsWith("_begin") || kv[0].EndsWith("_end"))
                    p.Options.Add(kv[0], DateTime.Today.AddDays(int.Parse(kv[1])).ToShortDateString());
                else
                    p.Options.Add(kv[0], kv[1]);
            }

            Assert.Equal(expected, string.Join(" ", query(p).Select(t => t.TaskName).OrderBy(n => n)));
        }

        /// <summary>
        /// Keeps each label whose name occurs anywhere in the given string, so "Urgent Later"
        /// yields both labels; the names are matched as substrings, not split on spaces.
        /// </summary>
        private LabelList labels(string names)
        {
            LabelList list = new LabelList();
            list.AddRange(_manager.GetLabelList().Where(l => names.Contains(l.Name)));
            return list;
        }

        [Fact]
        public void ParametersAddUpWithoutRepeatsAndNoParameterMeansEveryProject()
        {
            // Results of several parameters are merged. done contributes Alpha, and all
            // contributes every task of Second and First, yet Alpha appears only once. A parameter
            // with no projects yields nothing, while calling Query without parameters covers all
            // four tasks.
            TaskQueryParameter done = new TaskQueryParameter();
            done.Projects.Add(_first);
            done.Options.Add("completed", "true");
            TaskQueryParameter all = new TaskQueryParameter();
            all.Projects.Add(_second);
            all.Projects.Add(_first);

            Assert.Equal("Alpha (completed) Beta Delta Gamma", string.Join(" ", query(done, all).Select(t => t.ToString()).OrderBy(n => n)));
            Assert.Equal(new[] { _alpha }, query(done, done));
            Assert.Empty(query(new TaskQueryParameter()));
            Assert.Equal(4, new TaskByProjectQuery().Query(_manager).Count);
        }

        [Fact]
        public void OwnerQueriesFindTheProjectAndMilestoneOfEachItem()
        {
            // Owner lookups keep the order of first appearance and drop repeats: Delta gives
            // Second, Gamma gives First, and Beta's First is not added again. The milestone lookup
            // returns one milestone for each task.
            List<Task> tasks = new List<Task> { _delta, _gamma, _beta };
            Assert.Equal(new[] { _second, _first }, new ProjectByTaskQuery().Query(_manager, tasks));
            Assert.Equal(new[] { _delta.MilestoneId, _archived.Id, _open.Id },
                new MilestoneByTaskQuery().Query(_manager, tasks).Select(m => m.Id));
            Assert.Equal(new[] { _first }, new ProjectByMilestoneQuery().Query(_manager, new List<Milestone> { _archived, _open }));

            // A task and a milestone built with Guid.Empty and never added to the manager have no
            // owner there, so each lookup returns an empty list.
            Task stray = new Task(Guid.Empty, "stray", new User());
            Assert.Empty(new ProjectByTaskQuery().Query(_manager, new List<Task> { stray }));
            Assert.Empty(new MilestoneByTaskQuery().Query(_manager, new List<Task> { stray }));
            Assert.Empty(new ProjectByMilestoneQuery().Query(_manager, new List<Milestone> { new Milestone(Guid.Empty) }));
        }
    }
}
