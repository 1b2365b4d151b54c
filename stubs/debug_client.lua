-- Stand-in for the Lua debug client, the debugged program's side of the wire protocol
-- (shared/PROTOCOL.md): a small working replacement written for this project, not the
-- original client. Lua 5.1 with LuaSocket.
--
--   lua5.1 stubs/debug_client.lua <script.lua> [host] [port]
--
-- It connects to the debugger (localhost and 22587 by default), then runs the script under a
-- debug hook. Before each line it checks the breakpoints, the step mode and, while running,
-- the conditions; when it stops it reports 202 or 203 and answers commands until RUN, STEP or
-- OVER. When the script ends or fails it closes the connection.

local socket = require("socket")

local script, host, port = arg[1], arg[2] or "localhost", tonumber(arg[3] or 22587)
if not script then
  io.stderr:write("usage: lua5.1 debug_client.lua <script.lua> [host] [port]\n")
  os.exit(1)
end

local conn = assert(socket.connect(host, port))
local own_source = debug.getinfo(1, "S").source

local breakpoints = {}   -- normalized file -> line -> true
local conditions = {}    -- index -> { expr = text, fn = compiled "return <expr>" }
local condition_count = 0
local mode = "step"      -- "run", "step" or "over"
local over_depth = 0
local main_func          -- the script's main chunk; the stack ends there
local paused_func        -- the function that is paused, while answering commands
local internal = {}      -- the globals that existed before the script started
local tables = setmetatable({}, { __mode = "v" })   -- text -> table, for GETT

local function escape(s)
  return (tostring(s):gsub("[%%; =%c]", function(c) return string.format("%%%02X", c:byte()) end))
end

local function unescape(s)
  return (s:gsub("%%(%x%x)", function(h) return string.char(tonumber(h, 16)) end))
end

local function normalize(file)
  return (file:lower():gsub("\\", "/"))
end

-- How a value is written: a string quoted, anything else by tostring. Tables are remembered.
local function show(v)
  if type(v) == "string" then
    return string.format("%q", v)
  end
  if type(v) == "table" then
    tables[tostring(v)] = v
  end
  return tostring(v)
end

-- A chunk as the protocol names it: the source, or [SCRIPT] <code> for one loaded from a string.
local function chunk_name(source)
  if source:sub(1, 1) == "@" or source:sub(1, 1) == "=" then
    return source
  end
  return "[SCRIPT] " .. source
end

local function reply(status, payload)
  if payload then
    conn:send(status .. " " .. #payload .. "\n" .. payload)
  else
    conn:send(status .. "\n")
  end
end

-- The level of the paused function as seen from the caller of this function.
local function paused_level()
  local level = 2
  while true do
    local info = debug.getinfo(level, "f")
    if not info then return nil end
    if info.func == paused_func then return level - 1 end
    level = level + 1
  end
end

-- Locals and upvalues of the function at level (as seen from the caller), for running code in
-- it: reads see them first, then the globals; writes go back to them, or to the globals.
local function environment(level)
  level = level + 1
  local values, slots = {}, {}
  local i = 1
  while true do
    local name, value = debug.getlocal(level, i)
    if not name then break end
    values[name], slots[name] = value, { local_index = i }
    i = i + 1
  end
  local func = debug.getinfo(level, "f").func
  i = 1
  while true do
    local name, value = debug.getupvalue(func, i)
    if not name then break end
    if not slots[name] then
      values[name], slots[name] = value, { upvalue_index = i }
    end
    i = i + 1
  end
  local changed = {}
  local env = setmetatable({}, {
    __index = function(_, k)
      if slots[k] then return values[k] end
      return _G[k]
    end,
    __newindex = function(_, k, v)
      if slots[k] then
        values[k] = v
        changed[k] = true
      else
        _G[k] = v
      end
    end,
  })
  -- Writes the changed locals and upvalues back; level is as seen from its caller.
  local function commit(at)
    for k in pairs(changed) do
      if slots[k].local_index then
        debug.setlocal(at + 1, slots[k].local_index, values[k])
      else
        debug.setupvalue(func, slots[k].upvalue_index, values[k])
      end
    end
  end
  return env, commit
end

local function pack(...)
  return select("#", ...), { ... }
end

local handlers = {}

function handlers.SETB(args)
  local file, line = args:match("^(%S+) (%d+)$")
  if not file then return reply("400 Bad Request") end
  file = normalize(unescape(file))
  breakpoints[file] = breakpoints[file] or {}
  breakpoints[file][tonumber(line)] = true
  reply("200 OK")
end

function handlers.DELB(args)
  local file, line = args:match("^(%S+) (%d+)$")
  file = file and normalize(unescape(file))
  line = tonumber(line)
  if not file or not breakpoints[file] or not breakpoints[file][line] then
    return reply("400 Bad Request")
  end
  breakpoints[file][line] = nil
  reply("200 OK")
end

function handlers.SETW(args)
  local expr = unescape(args)
  local fn = loadstring("return " .. expr)
  if not fn then return reply("400 Bad Request") end
  condition_count = condition_count + 1
  conditions[condition_count] = { expr = expr, fn = fn }
  reply("200 OK " .. condition_count)
end

function handlers.DELW(args)
  local index = tonumber(args)
  if not index or not conditions[index] then return reply("400 Bad Request") end
  conditions[index] = nil
  reply("200 OK")
end

function handlers.EXEC(args)
  local fn, err = loadstring(unescape(args))
  local level = paused_level()
  if fn and level then
    local env, commit = environment(level)
    setfenv(fn, env)
    local n, results = pack(pcall(fn))
    if results[1] then
      commit(level)
      local texts = {}
      for i = 2, n do texts[#texts + 1] = tostring(results[i]) end
      return reply("200 OK", n > 1 and table.concat(texts, "\t") or "nil")
    end
    err = results[2]
  end
  reply("401 Error in Execution", tostring(err))
end

function handlers.GETT(args)
  local expr = unescape(args)
  local t = tables[expr]
  if not t then return reply("200 OK", "nil") end
  local pairs_text = {}
  for k, v in pairs(t) do
    pairs_text[#pairs_text + 1] = escape(show(k)) .. "=" .. escape(show(v))
  end
  reply("200 OK", expr .. "\r" .. table.concat(pairs_text, ";"))
end

function handlers.GETG(args)
  local list = {}
  for k, v in pairs(_G) do
    if args ~= "1" or not internal[k] then
      list[#list + 1] = escape(show(k)) .. "=" .. escape(show(v))
    end
  end
  reply("200 OK", #list > 0 and table.concat(list, ";") or "nil")
end

function handlers.LSTB()
  local list = {}
  for file, lines in pairs(breakpoints) do
    for line in pairs(lines) do
      list[#list + 1] = escape(file) .. "\t" .. line
    end
  end
  reply("200 OK", #list > 0 and table.concat(list, "\r") or "nil")
end

function handlers.STACK()
  local first = paused_level()
  local frames = {}
  local level = first
  while first do
    local info = debug.getinfo(level, "nSlf")
    if not info then break end
    local wire = level - first + 3
    if info.what == "C" then
      frames[#frames + 1] = wire .. ";c"
    else
      local parts = { wire, "lua", escape(chunk_name(info.source)),
        escape(info.what == "main" and "nil" or info.name or "?"), info.currentline }
      local i = 1
      while true do
        local name, value = debug.getlocal(level, i)
        if not name then break end
        if name:sub(1, 1) ~= "(" then
          parts[#parts + 1] = "l=" .. escape(name) .. "=" .. escape(show(value))
        end
        i = i + 1
      end
      frames[#frames + 1] = table.concat(parts, ";")
    end
    if info.func == main_func then break end
    level = level + 1
  end
  reply("200 OK", table.concat(frames, "\r"))
end

-- Answers commands until RUN, STEP or OVER; false when the debugger has gone.
local function serve(depth)
  while true do
    local line = conn:receive("*l")
    if not line then return false end
    local command, args = line:match("^(%S+) ?(.*)$")
    if command == "RUN" or command == "STEP" or command == "OVER" then
      mode, over_depth = command:lower(), depth
      reply("200 OK")
      return true
    elseif handlers[command] then
      handlers[command](args)
    else
      reply("400 Bad Request")
    end
  end
end

local function stack_depth()
  local depth = 0
  while debug.getinfo(depth + 3, "l") do depth = depth + 1 end
  return depth
end

-- True when a condition holds in the function at level 3 (the one about to run a line).
local function true_condition()
  local env
  for index, condition in pairs(conditions) do
    env = env or environment(3)
    setfenv(condition.fn, env)
    local ok, value = pcall(condition.fn)
    if ok and value then return index end
  end
end

local function hook(event, line)
  local info = debug.getinfo(2, "Sf")
  if info.source == own_source then return end
  local file = chunk_name(info.source):gsub("^@", "")
  local depth = stack_depth()
  local status
  local marked = breakpoints[normalize(file)]
  if mode == "step" or (mode == "over" and depth <= over_depth) or (marked and marked[line]) then
    status = "202 Paused " .. escape(file) .. " " .. line
  elseif mode == "run" and next(conditions) then
    local index = true_condition()
    if index then
      status = "203 Paused " .. escape(file) .. " " .. line .. " " .. index
    end
  end
  if status then
    paused_func = info.func
    reply(status)
    if not serve(depth) then debug.sethook() end
  end
end

-- The debugger sends LSTB, then STEP, before the script starts.
if serve(0) then
  local fn, err = loadfile(script)
  if not fn then
    io.stderr:write(err .. "\n")
  else
    main_func = fn
    for k in pairs(_G) do internal[k] = true end
    debug.sethook(hook, "l")
    local ok, failure = xpcall(fn, debug.traceback)
    debug.sethook()
    if not ok then io.stderr:write(tostring(failure) .. "\n") end
  end
end
conn:close()
