/*
 * Keeps one shared linked list of tasks loaded from the *.tsk files in the application's local
 * data folder, and writes filtered, ordered views of it into lists that callers supply.
 * GetInstance must run first, because it creates the list and records the folder path; most static
 * methods return without doing anything while there is no instance. The Filter methods collect
 * matching tasks into a SortedList keyed by FileId and pass it to OrderedByDate, which places open
 * tasks ahead of done ones. FilterBySchedule also rebuilds the shared reminder list.
 */
using System;
using System.Collections.Generic;
using ClassLibrary.IO;
using System.Collections;
using System.Windows.Forms;
using stayfocused2.Constants;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace stayfocused2
{
    /// <summary>
    /// Derives from LinkedList&lt;Task&gt;, so the singleton itself is the task collection.
    /// </summary>
    public class Tasks : LinkedList<Task>, ICloneable
    {
        #region ① Data Member

        #region ※ Singleton Data Member 
        private static Tasks _instance = null;
        /// <summary>
        /// Folder searched for *.tsk files; it is set only when GetInstance creates the instance.
        /// </summary>
        private static string _local_path = string.Empty;
        /// <summary>
        /// Paths found by the last parameterless Initizale call.
        /// </summary>
        private static string[] _files = null;
        /// <summary>
        /// Today's tasks whose started reminder is not yet past, keyed by FileId; FilterBySchedule
        /// replaces this list on each call.
        /// </summary>
        private static SortedList<long, Task> _tasks_with_reminder = new SortedList<long, Task>();

        #endregion

        private Tasks() { }


        #endregion

        #region ③ Get Instance
        /// <summary>
        /// The app name is set before the folder path is read, so the path belongs to that app.
        /// Later calls return the same object and leave the path as it is.
        /// </summary>
        public static Tasks GetInstance()
        {
            if (_instance == null)
            {  
                _instance = new Tasks();

                // Get LOCAL APP DATA Folder
                FileUtilities.setAppName("stayfocused2");
                _local_path = FileUtilities.getLocalDataFolderPath();
            }
          
            return _instance;
        }
        #endregion

        
        #region ④ Initizalize Tasks

        /// <summary>
        /// Rebuilds the shared list from every *.tsk file. Open tasks go in with AddFirst, so a
        /// later file ends up ahead of an earlier one, while done tasks are appended in file order.
        /// For example, files a, b and c where only b is done give the list c, a, b.
        /// </summary>
        public static void Initizale()
        {
            if (_instance == null) return;
            
            // Check the count of the deposit register
            if (_instance.Count > 0) _instance.Clear();

            // Get the string array luggages
            _files = FileUtilities.getFiles(_local_path, "*.tsk");
            
            Task tk = null;
            for (int i = 0; i < _files.Length; i++)
            {
                tk = new Task();

                // The task reads its own state from the file, and the Status and repeat checks
                // below depend on it.
                tk.Initizale(_files[i]);
       
                // 2012/9/22
                if (tk.IsNeededRepeating())
                {
                    // DirectoryInfo에 대한 FileId 중복 오류를 해결하기 위해서이다.
                    for (int _i = 0; _i < 100; _i++) ;

                    // 반복처리. 원본 파일은 삭제되고, 새로운 이름으로 생성된다.
                    Task tk2 = tk.Repeat();

                    // 기존 파일 삭제
                    if (tk2 != null)
                    {
                        // The repeated copy takes the original's place at the front, and the
                        // original's file is deleted. When Repeat returns null, neither task is
                        // added.
                        _instance.AddFirst(tk2);
                        tk.Delete();
                    }
                }
               
                // Done 이 아니면 최상위에 삽입
                else if(tk.Status != TaskConstant.STATUS_DONE) _instance.AddFirst(tk);
                
                // Done 이면 최하위에 삽입
                else _instance.AddLast(tk);
            }
        }
        #endregion

        #region ⑥ Filter By Name, Date
        /// <summary>
        /// Matches on calendar day by comparing short date strings, so the time of day is ignored:
        /// 9:00 and 23:59 on the same day both match. Results are added to the caller's list, which
        /// is not cleared first.
        /// </summary>
        public static void FilterByDate(DateTime currentDate, int orderBy, LinkedList<Task> tasks)
        {
            if (_instance == null) return;
                 
            // Keyed by FileId; two tasks sharing a FileId make Add throw ArgumentException, and
            // this applies to every filter here.
            SortedList<long, Task> slist = new SortedList<long, Task>();
            foreach (Task tk in _instance)
            {            
                // 2012/9/17
                // 입력받은 년/월/일에 대한 tasklist와 완료된 tasklist를 검색한다.
                if (tk.StartLocalTime.ToShortDateString().Equals(currentDate.ToShortDateString())) slist.Add(tk.FileId, tk);
            }
         
            OrderedByDate(orderBy, tasks, slist);
        }

        // 2012/10/16
        public static void FilterByMonth(int month, int orderBy, LinkedList<Task> tasks)
        {
            // Only the current local year counts, so month 3 picks this year's March and skips
            // March of any other year.
            if (_instance == null) return;
           
            SortedList<long, Task> slist = new SortedList<long, Task>();
            foreach (Task tk in _instance)
            {
                // 2012/9/17
                // 입력받은 년/월/일에 대한 tasklist와 완료된 tasklist를 검색한다.
                if (tk.StartLocalTime.Month == month && tk.StartLocalTime.Year == DateTime.UtcNow.ToLocalTime().Year) slist.Add(tk.FileId, tk);
            }

            OrderedByDate(orderBy, tasks, slist);
        }

        // 2013/9/5
        // 이름으로 필터
        public static void FilterByName(string name, int orderBy, LinkedList<Task> tasks)
        {
            // Case-insensitive substring match. An empty name matches every task, while a null
            // name or a null task Name throws NullReferenceException.
            if (_instance == null) return;

            SortedList<long, Task> slist = new SortedList<long, Task>();
            foreach (Task tk in _instance)
            {
                if (tk.Name.ToLower().Contains(name.ToLower())) slist.Add(tk.FileId, tk);
            }

            OrderedByDate(orderBy, tasks, slist);
        }

        public static void GetAll(int orderBy, LinkedList<Task> tasks)
        {
            if (_instance == null) return;

            SortedList<long, Task> slist = new SortedList<long, Task>();
            foreach (Task tk in _instance)
            {
                slist.Add(tk.FileId, tk);
            }

            OrderedByDate(orderBy, tasks, slist);
        }

        // 2012/8/28
        public static void FilterByStatus(int status, int orderBy, LinkedList<Task> tasks)
        {
            if (_instance == null) return;
               
            SortedList<long, Task> slist = new SortedList<long, Task>();
            foreach (Task tk in _instance)
            {
                if (tk.Status == status) slist.Add(tk.FileId, tk);
            }
          
            OrderedByDate(orderBy, tasks, slist);
        }

        // 2012/8/28
        public static void FilterByStarred(int orderBy, LinkedList<Task> tasks)
        {
            if (_instance == null) return;

            SortedList<long, Task> slist = new SortedList<long, Task>();
            foreach (Task tk in _instance)
            {
                if (tk.Starred) slist.Add(tk.FileId, tk);
            }

            OrderedByDate(orderBy, tasks, slist);
        }


        // 2012/12/5
        public static void FilterByType(long filter, int orderBy, LinkedList<Task> tasks)
        {
            if (_instance == null) return;

            SortedList<long, Task> slist = new SortedList<long, Task>();
            foreach (Task tk in _instance)
            {
                if (tk.Type == filter) slist.Add(tk.FileId, tk);
            }

            OrderedByDate(orderBy, tasks, slist);
        }

        // 2012/10/18
        public static SortedList<long, Task> TasksWithReminder
        {
            // Returns the live list object. Because FilterBySchedule swaps in a new list, a
            // reference kept from an earlier call does not see later results.
            get
            {
                return _tasks_with_reminder;
            }
        }

        // 2012/10/16
        public static void FilterBySchedule(int filter, int orderBy, LinkedList<Task> tasks)
        {
            // Only the today filter refills the reminder list, so a call with any other filter
            // leaves TasksWithReminder empty.
            if (_instance == null) return;
           
            SortedList<long, Task> slist = new SortedList<long, Task>();

            _tasks_with_reminder = new SortedList<long, Task>();
            foreach (Task tk in _instance)
            {
                switch (filter)
                {
                    // 오늘 할일
                    case DisplayConstant.FILTER_SCHEDULE_TODAY:
                        if (tk.StartDate == DisplayConstant.SCHEDULE_DATE_TODAY)
                        {
                            slist.Add(tk.FileId, tk);

                            // 2012/10/18
                            // 알림이 있는 작업 목록
                            if (tk.Reminder != null)
                            {
                                // 현재시간 이상인 작업 목록만 그룹화한다.
                                if (tk.Reminder.Status == ReminderConstant.STATUS_STARTED)
                                {
                                    // Together with the next check, this keeps reminders at or
                                    // after the current local hour and minute. At 14:30, reminders
                                    // at 14:45 and 15:05 are kept, and reminders at 14:10 and
                                    // 13:50 are not.
                                    if (tk.Reminder.Time.Hour >= DateTime.UtcNow.ToLocalTime().Hour)
                                    {
                                        if (tk.Reminder.Time.Hour > DateTime.UtcNow.ToLocalTime().Hour || tk.Reminder.Time.Minute >= DateTime.UtcNow.ToLocalTime().Minute) _tasks_with_reminder.Add(tk.FileId, tk);
                                    }
                                }
                            }
                        }
                        break;
                    // 완료

                    case DisplayConstant.FILTER_SCHEDULE_DONE:
                        if (tk.StartDate == DisplayConstant.SCHEDULE_DATE_TODAY && tk.Status == TaskConstant.STATUS_DONE) slist.Add(tk.FileId, tk);
                        break;
                    // 중요

                    case DisplayConstant.FILTER_SCHEDULE_STARRED:
                        if (tk.StartDate == DisplayConstant.SCHEDULE_DATE_TODAY && tk.Status != TaskConstant.STATUS_DONE && tk.Starred) slist.Add(tk.FileId, tk);
                        break;
                    // 내일 할일

                    case DisplayConstant.FILTER_SCHEDULE_TOMMOROW:
                        if (tk.StartDate == DisplayConstant.SCHEDULE_DATE_TOMORROW) slist.Add(tk.FileId, tk);
                        break;
                    // Each of these codes matches exactly one StartDate value, and 15028 also
                    // requires the task to be starred.
                    case 13027:
                        if (tk.StartDate == 11013) slist.Add(tk.FileId, tk);                      
                        break;
                    case 13026:
                        if (tk.StartDate == 11012) slist.Add(tk.FileId, tk);
                        break;
                    case 15028:
                        if (tk.StartDate == 11012 && tk.Starred) slist.Add(tk.FileId, tk);
                        break;
                    case 13024:
                        if (tk.StartDate == 11010) slist.Add(tk.FileId, tk);
                        break;
                    case 13025:
                        if (tk.StartDate == 11011) slist.Add(tk.FileId, tk);
                        break;
                    // 이번달 할일
                    case DisplayConstant.FILTER_SCHEDULE_THISMONTH:
                        if (tk.IsThisMonth) slist.Add(tk.FileId, tk);
                        break;
                    // The to-do code and unknown codes select nothing, so the caller's list keeps
                    // only what it already held.
                    case DisplayConstant.FILTER_SCHEDULE_TODO:
                        break;
                    default:
                        break;
                }
            }

            OrderedByDate(orderBy, tasks, slist);
        }

        // 2012/9/21
        public static void FilterByTime(int flag, LinkedList<Task> oldTasks, LinkedList<Task> newTasks)
        {
            // Uses only oldTasks and never the shared instance; flag 1 gives descending order.
            SortedList<long, Task> slist = new SortedList<long, Task>();
            foreach (Task tk in oldTasks)
            {
                slist.Add(tk.FileId, tk);
            }

            OrderedByDate(flag, newTasks, slist);
        }

        // 2012/9/21
        public static void OrderByDate(int flag, LinkedList<Task> tasks)
        {
            // Enumerates _instance directly, so GetInstance must have run first.
            SortedList<long, Task> slist = new SortedList<long, Task>();
            foreach (Task tk in _instance)
            {
                slist.Add(tk.FileId, tk);
            }

            OrderedByDate(flag, tasks, slist);
        }

        /// <summary>
        /// Open tasks are sorted by Task.Id, not by the FileId key, ascending or descending when
        /// flag is 1, and done tasks are appended at the end. The first open task becomes an
        /// anchor. Later starred open tasks go to the very front, and later unstarred ones are
        /// inserted one after another behind the anchor. For example, sorted A, B (starred), C, D
        /// (done) give [A], then [B, A], then [B, A, C], then [B, A, C, D].
        /// </summary>
        private static void OrderedByDate(int flag, LinkedList<Task> tasks, SortedList<long, Task> slist)
        {
            // 각 일별 날짜  오름차순 (1, 2, ~ 31일 순)으로 (기본으로) 정렬한다.
            var x = slist.OrderBy(d => d.Value.Id);

            // 각 일별 날짜 내림차순 정렬
            if (flag == 1) x = slist.OrderByDescending(d => d.Value.Id);

            // Null until the first open task arrives; after that it holds the last task placed
            // behind the anchor.
            LinkedListNode<Task> node = null;
            int i = 1;
            // Items already in tasks stay where they are: the first open task goes ahead of them
            // and done tasks go after them.
            foreach (KeyValuePair<long, Task> d in x)
            {
                if (d.Value.Status != TaskConstant.STATUS_DONE)
                {
                    if (node == null) node = tasks.AddFirst(d.Value);
                    // Starred 항목이 비중지 상태일 경우
                    else if (d.Value.Starred) tasks.AddFirst(d.Value);
                    // 나머지
                    else node = tasks.AddAfter(node, d.Value);
                }
                // 이미 완료된 항목은 리스트의 최하단에 추가한다.
                else if (d.Value.Status == TaskConstant.STATUS_DONE) tasks.AddLast(d.Value);
                i++;
            }
        }
        #endregion
   
        #region ※ Initizalize Tasks

        /// <summary>
        /// Reloads the files but keeps only those that match the filter code, and does not roll
        /// repeating tasks forward. Under the done filter, matches are appended in file order;
        /// under every other filter they go to the front, so later files come first.
        /// </summary>
        public static void Initizale(int filter)
        {
            if (_instance == null) return;
            // Check the count of the deposit register
            if (_instance.Count > 0) _instance.Clear();

            // Get the string array luggages
            string[] files = FileUtilities.getFiles(_local_path, "*.tsk");

            Task tk = null;
            for (int i = 0; i < files.Length; i++)
            {
                tk = new Task();

                tk.Initizale(files[i]);

                switch (filter)
                {
                    // 오늘 할일
                    case DisplayConstant.FILTER_SCHEDULE_TODAY:
                         if (tk.StartDate == DisplayConstant.SCHEDULE_DATE_TODAY) _instance.AddFirst(tk);
                        break;
                    // 완료
                    case DisplayConstant.FILTER_SCHEDULE_DONE:
                        if (tk.StartDate == DisplayConstant.SCHEDULE_DATE_TODAY && tk.Status == TaskConstant.STATUS_DONE) _instance.AddLast(tk);
                        break;
                    // 중요
                    case DisplayConstant.FILTER_SCHEDULE_STARRED:
                        if (tk.StartDate == DisplayConstant.SCHEDULE_DATE_TODAY && tk.Status != TaskConstant.STATUS_DONE && tk.Starred) _instance.AddFirst(tk);
                        break;
                    // 내일 할일
                    case DisplayConstant.FILTER_SCHEDULE_TOMMOROW:
                        if (tk.StartDate == DisplayConstant.SCHEDULE_DATE_TOMORROW) _instance.AddFirst(tk);
                        break;
                    case 13027:
                        if (tk.StartDate == 11013)  _instance.AddFirst(tk);
                        break;
                    case 13026:
                        if (tk.StartDate == 11012) _instance.AddFirst(tk);
                        break;
                    case 15028:
                        if (tk.StartDate == 11012 && tk.Starred) _instance.AddFirst(tk);
                        break;
                    case 13024:
                        if (tk.StartDate == 11010) _instance.AddFirst(tk);
                        break;
                    case 13025:
                        if (tk.StartDate == 11011) _instance.AddFirst(tk);
                        break;
                    // 이번달 할일
                    case DisplayConstant.FILTER_SCHEDULE_THISMONTH:
                        if (tk.IsThisMonth) _instance.AddFirst(tk);
                        break;
                    // These codes keep no file, leaving the shared list empty.
                    case DisplayConstant.FILTER_SCHEDULE_TODO:
                        break;
                    default:
                        break;
                }
            }

        }
        #endregion

        /// <summary>
        /// Moves a task to the front of the shared list. Remove drops its first occurrence, so a
        /// task listed once is not duplicated, and a task that is absent is simply added.
        /// </summary>
        public LinkedListNode<Task> AddFirstTask(Task tk)
        {
            _instance.Remove(tk);
            return _instance.AddFirst(tk);
        }

        /// <summary>
        /// Reloads from disk through the parameterless Initizale, which drops the current contents
        /// and any filter applied by Initizale(int).
        /// </summary>
        public void Refresh()
        {
            Initizale();
        }

        #region ICloneable 멤버

        /// <summary>
        /// Any call throws NotSupportedException.
        /// </summary>
        public object Clone()
        {
            throw new NotSupportedException();
        }

        #endregion
    }

}
