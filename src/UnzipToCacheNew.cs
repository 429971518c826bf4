/*
 * Reads an in-memory zip (streamBytes, opened with Password) on a thread and compiles each
 * non-empty entry as a Lua chunk in the state from LuaScriptMgr. The resulting functions are
 * gathered in luacache, keyed by module name. On success the dictionary is pushed to completeCall;
 * on any exception the exception is pushed to errorCall. Both paths end in killThread, which
 * disposes the stream and unregisters from UnZipThread.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using LuaInterface;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib;

    public class UnzipToCacheNew:ThreadBase{

        public RequestMessageQueue progressCall;
        public RequestMessageQueue completeCall;
        public RequestMessageQueue errorCall;
        public LuaInterface.LuaState luaState;
        public string clientURL;
        private MemoryStream fs;
        public string Password;
        public byte[] streamBytes;
        /// <summary>
        /// Add throws on a duplicate key, and that exception ends the whole unzip through
        /// errorCall.
        /// </summary>
        Dictionary<string,LuaFunction> luacache=new Dictionary<string, LuaInterface.LuaFunction>();
        public UnzipToCacheNew(){
        }

        public void unzip(){
            trace("unzip start 1",streamBytes.Length);
            // Sets a static SharpZipLib default, so it affects every later zip read in the
            // process.
            ZipConstants.DefaultCodePage = 0;
             fs = new MemoryStream(streamBytes);
            // The 8 MiB buffer is reused for every entry and is only replaced by a larger one when
            // an entry exceeds it.
            byte[] buffer = new byte[1024*1024*8];
            try
            {
                using (ZipInputStream s = new ZipInputStream(fs))
                {
                    s.Password=Password;
                    ZipEntry theEntry;
                    LuaInterface.LuaState ls=LuaScriptMgr.Instance.getLuaStateNew();
                    while ((theEntry = s.GetNextEntry()) != null)
                    {
                        // If the thread has been cleared, the method returns here without pushing
                        // any callback and without calling killThread.
                        if(thread==null){
                            return;
                        }
                        string fileName = Path.GetFileName(theEntry.Name);
                        int size = (int)theEntry.Size;
                        // Directory entries have an empty file name, and entries whose size is 0
                        // or unknown (negative) are skipped.
                        if (fileName != string.Empty && size > 0 )
                        {
                            if(buffer.Length<size){
                                 buffer = new byte[size];
                                 trace("UnzipToCacheNew data max",size);
                            }
                            s.ReadExactly(buffer, 0, size);
                            // Everything from the first dot onward is dropped and slashes become
                            // dots, so "ui/main.lua" gives the key "ui.main".
                            string[] stra=theEntry.Name.Split('.');
                            string key=stra[0].Replace('/','.');
                            int oldtop=ls.LuaGetTop();
                            
                            // A result of 0 means the chunk compiled; it is turned into a
                            // reference and stored as a callable function.
                            if(ls.LuaLoadBuffer(buffer,size,key) == 0)
                            {
                                    int reff = ls.ToLuaRef();
                                    luacache.Add(key,ls.GetFunction(reff));
                            }else
                            {
                                    // On a compile error, the message at the top of the stack is
                                    // only traced; that entry is skipped and the loop goes on.
                                    string err = ls.LuaToString(-1);
                                    trace(err);
                            }
                            ls.LuaSetTop(oldtop);
                        }
                    }
                }

            }catch(Exception e){
                 trace(e.ToString());
                if(errorCall!=null)errorCall.push(new RequestMessage(this,e));
                 trace("unzip error 2");
                killThread();
                return ;
            }
            trace("unzip end: "+clientURL);
            if(completeCall!=null)completeCall.push(new RequestMessage(this,luacache));
            killThread();
        }

        /// <summary>
        /// Disposes the stream and removes this worker from UnZipThread before the base class stops
        /// the thread.
        /// </summary>
        public override void killThread(){
            if(fs!=null)fs.Dispose();
            UnZipThread.removeDownThread(this);
            base.killThread();
        }
    }
