/*
 * Keeps a "|"-separated list of online visitors, each entry "name[ip]|", adding, renaming,
 * resetting to the guest label or removing entries by string search and replace; callers save the
 * returned string.
 */
using System;

namespace elteno {
    
public class mysession{
	
	public mysession(){
		
		}
	
//新来的游客不改变session名称
public string getoldsession(string comesession)//传入游客本次登陆原来的session名，未登陆的时候是""
    {
    	string oldsession=comesession;
    	if(oldsession==""){
    	oldsession="游客";
    	}
    	return oldsession;

    }

//登陆后没注销过的会员session名在线人数中变化
public string onlineset(string nowsession,string appstr, string ip){//传入在线人员session名，数据库中所有session名，该session名的IP地址
    	// The IP alone decides whether to append, so an IP already present under any name adds
    	// nothing.
    	if(appstr.IndexOf(ip)<0){
    	appstr=appstr+nowsession+"["+ip+"]"+"|";
    	}
    	return appstr;//能返回则更新数据库
    }
    
//登陆后在线人网页时间刷新
public string onlinechange(string nowsession,string newsession,string appstr, string ip){//传入旧session名，新session名，数据库中所有session名，该session名的IP地址
    if(appstr.IndexOf(ip)<0){
    	appstr=appstr+newsession+"["+ip+"]"+"|";
    	}else{
      // When no exact name-and-IP match exists, the string comes back unchanged.
      appstr=appstr.Replace(nowsession+"["+ip+"]",newsession+"["+ip+"]");
    	}
    	return appstr;
    }

//会员注销操作
public string onlineAbandon(string nowsession,string appstr, string ip){
	appstr=appstr.Replace(nowsession+"["+ip+"]","游客"+"["+ip+"]");
	return appstr;
}

public string onlineleave(string nowsession,string appstr, string ip){
    	// The trailing "|" is removed with the entry, which leaves the separators intact.
    	appstr=appstr.Replace(nowsession+"["+ip+"]"+"|","");
    	return appstr;
    }
}
}
