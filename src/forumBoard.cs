/*
 * Holds one forum board row of the forumBoard table, keyed by ID: its name, sort position, post
 * score, and who added it and when. The class only stores values.
 */
using System;
using lite;

namespace BRARORIA.DBModule 
{
	    [Table("forumBoard","ID")]
    /// <summary>
    /// 数据库表对应实体类forumBoard
    /// </summary>
    public class forumBoard : BaseEntity
    {
    #region Model
    private Guid _id;
    private string _boardname;
    private int _sort;
    private int _postscore;
    private Guid _adduser;
    private DateTime _addtime;
    /// <summary>
    /// Unlike the task and list entities, this class has no Serializable or lite.Table attribute,
    /// and ID carries no lite.PK mark.
    /// </summary>
    [lite.Column]
    public Guid ID
    {
        set{ _id=value;}
        get{return _id;}
    }
    [lite.Column]
    public string BoardName
    {
        set{ _boardname=value;}
        get{return _boardname;}
    }
    [lite.Column]
    public int Sort
    {
        set{ _sort=value;}
        get{return _sort;}
    }
    [lite.Column]
    public int PostScore
    {
        set{ _postscore=value;}
        get{return _postscore;}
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
