#!/usr/bin/env bash
# Starts the site as start.sh does, checks the page's jobs with curl, then stops the site.
cd "$(dirname "$0")/.."
setsid bash start.sh > site.log 2>&1 &
site=$!
jar=$(mktemp -d)
trap 'kill -- -$site; rm -r "$jar"' EXIT
B=http://127.0.0.1:8080
for i in $(seq 300); do
    curl -sf -o /dev/null $B/ExecutiveLogin.aspx && break
    kill -0 $site 2> /dev/null || { cat site.log; exit 1; }
    sleep 1
done
passed=0 failed=0

# check NAME TEXT PATTERN...: passes when TEXT holds every PATTERN.
check() {
    local name=$1 text=$2; shift 2
    for pattern; do
        grep -q -- "$pattern" <<< "$text" || { failed=$((failed + 1)); echo "FAIL: $name: $pattern"; return; }
    done
    passed=$((passed + 1))
}
signin() { curl -s -c "$jar/$1" -o /dev/null -d "$2" $B/ExecutiveLogin.aspx; }
browse() { local j=$1; shift; curl -s -b "$jar/$j" "$@" $B/ExecutiveTokenBrowse.aspx; }
field() { echo "\\\$$1\" value=\"$2\""; }
empty() { echo "\\\$$1\" />"; }

check "signed out: redirect to sign-in" "$(curl -si $B/ExecutiveTokenBrowse.aspx)" "^HTTP/1.1 302" "^Location: /ExecutiveLogin.aspx"

signin ann "ExecutiveUserName=ann&ExecutiveUserID=7&TokenRights=R%26W&AppMode=Live"
check "master fields from the ticket" "$(browse ann)" \
    "$(field hdfUserName ann)" "$(field hdfExecutive_id 7)" "$(field TokenRights 'R&amp;W')" "$(field hdfAppMode Live)"

signin bob "ExecutiveUserName=bob&ExecutiveUserID=8&TokenRights=R"
check "a key absent from the ticket" "$(browse bob)" "$(field hdfUserName bob)" "$(empty hdfAppMode)"

check "posted filter values" "$(browse ann -d 'hdftokenstatus_id=3&hdftokenstatussummery=Open&hdfCustomerID=11&hdfExecutiveID=7&hdfModuleID=2')" \
    "$(field hdftokenstatus_id 3)" "$(field hdftokenstatussummery Open)" "$(field hdfCustomerID 11)" "$(field hdfExecutiveID 7)" "$(field hdfModuleID 2)"

check "an empty posted value" "$(browse ann -d 'hdfCustomerID=&hdfModuleID=2')" "$(empty hdfCustomerID)" "$(field hdfModuleID 2)"

page=$(browse ann)
state() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$page"; }
check "a postback" "$(browse ann --data-urlencode "__VIEWSTATE=$(state __VIEWSTATE)" \
    --data-urlencode "__EVENTVALIDATION=$(state __EVENTVALIDATION)" -d hdftokenstatus_id=9)" "$(empty hdftokenstatus_id)"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
