// Replacement for tolua's Lua-side runtime (class/module metatables, error relay); Lua source run once per LuaState.
namespace LuaInterface
{
    internal static class Bootstrap
    {
        // Run with (sentinel lightuserdata, __gc C function, log function); returns the runtime table.
        internal const string Source = @"
local S, gcfn, logfn = ...
local rawget, rawset, setmetatable, getmetatable, error, type, tostring, select, require =
      rawget, rawset, setmetatable, getmetatable, error, type, tostring, select, require
local package, debug, string, table = package, debug, string, table
local rt = {}

-- A C# function signals an error by returning (S, message): raise it here, in Lua.
local function chk(a, ...)
  if a == S then error((...), 2) end
  return a, ...
end
function rt.wrap(f)
  return function(...) return chk(f(...)) end
end

local getters, setters, bases, own, numget, numset = {}, {}, {}, {}, {}, {}
local MM = {'__eq','__tostring','__add','__sub','__mul','__div','__mod','__unm','__lt','__le',
            '__len','__concat','__call','__idiv','__pow','__band','__bor','__bxor','__shl','__shr','__bnot'}

function rt.newclass(C, name, deftostr, defeq)
  C = C or {}
  local G, SS = getters[C] or {}, setters[C] or {}
  getters[C], setters[C] = G, SS
  own[C] = own[C] or {}
  rawset(C, '__name', name)
  rawset(C, '__gc', gcfn)
  if rawget(C, '__tostring') == nil then rawset(C, '__tostring', deftostr) end
  if rawget(C, '__eq') == nil then rawset(C, '__eq', defeq) end
  rawset(C, '__index', function(obj, k)
    local ng = numget[C]
    if ng ~= nil and type(k) == 'number' then return ng(obj, k) end
    local c = C
    repeat
      local v = rawget(c, k)
      if v ~= nil then return v end
      local g = getters[c][k]
      if g ~= nil then return g(obj) end
      c = bases[c]
    until c == nil
    return nil
  end)
  rawset(C, '__newindex', function(obj, k, v)
    local ns = numset[C]
    if ns ~= nil and type(k) == 'number' then return ns(obj, k, v) end
    local c = C
    repeat
      local s = setters[c][k]
      if s ~= nil then return s(obj, v) end
      c = bases[c]
    until c == nil
    error('field or property ' .. tostring(k) .. ' does not exist or is read-only in ' .. name, 2)
  end)
  setmetatable(C, {
    __index = function(t, k)
      local g = G[k]
      if g ~= nil then return g(t) end
      local c = bases[C]
      while c ~= nil do
        local v = rawget(c, k)
        if v ~= nil then return v end
        g = getters[c][k]
        if g ~= nil then return g(t) end
        c = bases[c]
      end
      return nil
    end,
    __newindex = function(t, k, v)
      local c = C
      repeat
        local s = setters[c][k]
        if s ~= nil then return s(t, v) end
        c = bases[c]
      until c == nil
      rawset(t, k, v)
    end,
    __tostring = function() return 'class ' .. name end,
  })
  return C
end

function rt.setfunc(C, name, f)
  rawset(C, name, f)
  local o = own[C]
  if o ~= nil and string.sub(name, 1, 2) == '__' then o[name] = true end
end

function rt.setvar(C, name, g, s)
  local G = getters[C]
  if G == nil then G = {} getters[C] = G end
  local SS = setters[C]
  if SS == nil then SS = {} setters[C] = SS end
  G[name] = g
  SS[name] = s
end

function rt.setnum(C, g, s) numget[C] = g numset[C] = s end

function rt.link(C, B)
  bases[C] = B
  if B ~= nil then
    local o = own[C]
    for i = 1, #MM do
      local mm = MM[i]
      if not o[mm] then
        local v = rawget(B, mm)
        if v ~= nil then rawset(C, mm, v) end
      end
    end
  end
end

local modname = setmetatable({}, {__mode = 'k'})
local function modindex(t, k)
  local G = getters[t]
  if G ~= nil then
    local g = G[k]
    if g ~= nil then return g(t) end
  end
  local n = modname[t]
  if n ~= nil and type(k) == 'string' then
    local full = (n == '') and k or (n .. '.' .. k)
    if package.preload[full] ~= nil and package.loaded[full] == nil then
      local v = require(full)
      local r = rawget(t, k)
      if r ~= nil then return r end
      return v
    end
  end
  return nil
end
local function modnewindex(t, k, v)
  local SS = setters[t]
  if SS ~= nil then
    local s = SS[k]
    if s ~= nil then return s(t, v) end
  end
  rawset(t, k, v)
end

function rt.module(parent, name, full)
  local m = rawget(parent, name)
  if type(m) ~= 'table' then
    m = {}
    rawset(parent, name, m)
  end
  if getmetatable(m) == nil then
    modname[m] = full
    setmetatable(m, {__index = modindex, __newindex = modnewindex})
  end
  return m
end

function rt.traceback(msg)
  if type(msg) ~= 'string' then msg = tostring(msg) end
  return debug.traceback(msg, 2)
end

function rt.getpath(path)
  local v = _G
  for part in string.gmatch(path, '[^%.]+') do
    local tv = type(v)
    if tv ~= 'table' and tv ~= 'userdata' then return nil end
    v = v[part]
  end
  return v
end

function rt.get(t, k) return t[k] end
function rt.set(t, k, v) t[k] = v end

function rt.print(...)
  local n = select('#', ...)
  local out = {}
  for i = 1, n do out[i] = tostring((select(i, ...))) end
  logfn(table.concat(out, '\t'))
end

return rt
";
    }
}
