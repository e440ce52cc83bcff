/*
 * Holds one forum post row of the forumPost table, keyed by ID and linked by the BoardID and
 * ThreadID Guids. It also stores the subject, the body text, and who added it and when.
 */
using System;
using lite;

namespace BRARORIA.DBModule 
{
	    [Table("forumPost","ID")]
    /// <summary>
    /// 数据库表对应实体类forumPost
    /// </summary>
    public class forumPost : BaseEntity
    {
    #region Model
    /// <summary>
    /// All Guids are non-nullable, so an unset BoardID or ThreadID reads as Guid.Empty. As in
    /// forumBoard, ID is not marked lite.PK.
    /// </summary>
    private Guid _id;
    private Guid _boardid;
    private Guid _threadid;
    private string _subject;
    private string _postcontent;
    private Guid _adduser;
    private DateTime _addtime;
    [lite.Column]
    public Guid ID
    {
        set{ _id=value;}
        get{return _id;}
    }
    [lite.Column]
    public Guid BoardID
    {
        set{ _boardid=value;}
        get{return _boardid;}
    }
    [lite.Column]
    public Guid ThreadID
    {
        set{ _threadid=value;}
        get{return _threadid;}
    }
    [lite.Column]
    public string Subject
    {
        set{ _subject=value;}
        get{return _subject;}
    }
    [lite.Column]
    public string PostContent
    {
        set{ _postcontent=value;}
        get{return _postcontent;}
    }
    [lite.Column]
    public Guid AddUser
    {
        set{ _adduser=value;}
        get{return _adduser;}
    }
    [lite.Column]
    public DateTime AddTime
    {
        set{ _addtime=value;}
        get{return _addtime;}
    }
    #endregion Model

	}
}
