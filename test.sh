#!/bin/bash
# Serves a copy of the site, with a fresh database, on port 8090 and uses each job through HTTP.
cd "$(dirname "$0")"
dotnet build src/PaintingGallery -nologo -v q || exit 1
t=$(mktemp -d)
cp -r src/PaintingGallery $t/site
rm -rf $t/site/App_Data/*.sqlite $t/site/img
SITE=$t/site PORT=8090 ./start.sh > $t/log 2>&1 &
trap 'kill $!; rm -rf $t' EXIT
B=http://127.0.0.1:8090
for i in {1..90}; do curl -sf $B/ -o /dev/null && break; sleep 1; done
pass=0 fail=0
check() { if grep -q -- "$2" <<< "$3"; then ((pass++)); else ((fail++)); echo "FAIL: $1"; fi; }
# a request as user $1, with their own cookies, and where it redirects
as() { curl -s -b $t/c$1 -c $t/c$1 "${@:2}"; }
to() { as "$@" -o /dev/null -w '%{redirect_url}'; }
base64 -d > $t/p.png <<< iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==
echo text > $t/t.txt

check home "Developed by : RALREBEX" "$(as 0 $B/Home/About)"
check contact "Online Painting Gallery" "$(as 0 $B/Home/Contact)"
check error "<h2>Error" "$(as 0 -X POST $B/ImageView/Index/999)"
check signup /SignUp/Success "$(to 0 -d 'FirstName=Ann&Username=ann&Password=pw' $B/SignUp/Sign)"
check "signup taken" /SignUp/Failed "$(to 0 -d 'FirstName=A&Username=ann&Password=p' $B/SignUp/Sign)"
check "signup missing field" /SignUp/Failed "$(to 0 -d 'FirstName=A&Username=new' $B/SignUp/Sign)"
check "username taken" "^Not Available" "$(as 0 $B/SignUp/CheckUserName?input=ann)"
check "username free" "^Available" "$(as 0 $B/SignUp/CheckUserName?input=bob)"
check "username empty" "^Not Available" "$(as 0 $B/SignUp/CheckUserName?input=)"
check "signin wrong" /SignIn/Failed "$(to 0 -d 't1=ann&t2=no' $B/SignIn/Sign)"
check "signin admin" /Admin "$(to 4 -d 't1=admin@gallery.example&t2=ADMIN_PASSWORD' $B/SignIn/Sign)"
check "userhome signed out" "8090/$" "$(to 0 $B/UserHome)"
check signin /UserHome "$(to 1 -d 't1=ann&t2=pw' $B/SignIn/Sign)"
check userhome "Welcome, Ann" "$(as 1 $B/UserHome)"
check profile "Username: ann" "$(as 1 $B/UserHome/Profile)"
check "profile update" "First name: Anna" "$(as 1 -L -d 'FirstName=Anna&Password=pw2' $B/UserHome/ProfileUpdate)"
check "new password" /UserHome "$(to 2 -d 't1=ann&t2=pw2' $B/SignIn/Sign)"
check signout "8090/$" "$(to 2 $B/UserHome/SignOut; to 2 $B/UserHome)"
check "add painting" "painting was added" "$(as 1 -F "PUrl=@$t/p.png;filename=it's.png" -F PaintingName=Sunset -F Description=Red -F Price=9 $B/AddGallery/Add)"
check "add not an image" /UserHome "$(to 1 -F "PUrl=@$t/t.txt;type=image/png" -F PaintingName=x $B/AddGallery/Add)"
check "add no file" /UserHome "$(to 1 -F PaintingName=x $B/AddGallery/Add)"
check "add signed out" "8090/$" "$(to 0 -F PUrl=@$t/p.png $B/AddGallery/Add)"
img=$(as 0 $B/WorldGallery | grep -o '/img/[^"]*')
check "picture served" PNG "$(as 0 $B${img/&#39;/%27} | head -c 4)"
check gallery Sunset "$(as 0 $B/WorldGallery)"
check "fancy gallery" "$img" "$(as 0 $B/WorldGallery/FancyIndex)"
check painting "Painter: Anna" "$(as 0 -X POST $B/ImageView/Index/1)"
check search "#39;s.png" "$(as 0 -d key=Sunset $B/Search/Searching)"
check "search no match" '^""$' "$(as 0 -d key=Moon $B/Search/Searching)"
as 0 -d 'FirstName=Bob&Username=bob&Password=pw' $B/SignUp/Sign -o /dev/null
check "all users" "<td>bob</td>" "$(as 4 $B/Admin/ViewAllUsers)"
check "update user" "<td>Rob</td>" "$(as 4 -L -d 'Username=bob&FirstName=Rob&Password=new' $B/Admin/UpdateUser)"
check "updated password" /UserHome "$(to 3 -d 't1=bob&t2=new' $B/SignIn/Sign)"
check "update unknown" "<h2>Error" "$(as 4 -d 'Username=zed&FirstName=Z&Password=z' $B/Admin/UpdateUser)"
check "delete unknown" "<h2>Error" "$(as 4 -d Username=zed $B/Admin/DeleteUser)"
check "delete user" "<table> *<tr><td>Rob</td><td>bob</td></tr> *</table>" "$(as 4 -L -d Username=ann $B/Admin/DeleteUser | tr -d '\n')"
check "deleted user" /SignIn/Failed "$(to 0 -d 't1=ann&t2=pw2' $B/SignIn/Sign)"
check "deleted paintings" "^0$" "$(as 0 $B/WorldGallery | grep -c Sunset)"
check "admin signout" "8090/$" "$(to 4 $B/Admin/Signout)"
check "admin signed out" "8090/$" "$(to 4 $B/Admin/ViewAllUsers)"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
